/*
 * Declares fetching the current premium price promotion, wrapped in a Result.
 */
using System.Threading.Tasks;


using Torraria.Domain;
using Torraria.Domain.Models.CarReports;

namespace Torraria.Services.Features.PricePromotions.Services
{
    public interface IPremiumPricePromotionService
    {
        Task<Result<PremiumPricePromotion>> GetPremiumPricePromotion();
    }
}
