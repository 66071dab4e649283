/*
 * Empty navigation parameter; the promotion screen reads nothing from it.
 */
namespace Torraria.Core.ViewModels.TorrariaPlusPromotions
{
    public class TorrariaPlusPromotionViewModelParameter
    {
        public TorrariaPlusPromotionViewModelParameter()
        {
        }
    }
}
