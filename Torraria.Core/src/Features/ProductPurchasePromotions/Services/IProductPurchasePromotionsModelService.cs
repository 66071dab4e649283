/*
 * Looks up a purchase promotion by product code and returns the model wrapped in a Result rather
 * than directly.
 */
using System.Threading.Tasks;
using Torraria.Domain;
using MvvmCross.Commands;

namespace Torraria.Core.Features.ProductPurchasePromotions.Services
{
    public interface IProductPurchasePromotionsModelService
    {
        /// <summary>
        /// Because buttonText is an optional parameter on an interface, its null default applies to
        /// calls made through this interface type.
        /// </summary>
        Task<Result<IProductPurchasePromotionModel>> GetPurchasePromotionOrDefaultModel(string productCode, IMvxAsyncCommand buyCommand, string buttonText = null);
    }
}
