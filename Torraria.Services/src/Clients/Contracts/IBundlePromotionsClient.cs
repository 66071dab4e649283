/*
 * Declares one asynchronous call that maps a GetBundlePromotionsRequest to a
 * GetBundlePromotionsResponse, both domain-model types.
 */
using System.Threading.Tasks;
using Torraria.Domain.Models.Bundles;

namespace Torraria.Services.Clients.Contracts
{
    public interface IBundlePromotionsClient
    {
        Task<GetBundlePromotionsResponse> GetBundlePromotions(GetBundlePromotionsRequest getBundlePromotionsRequest);
    }
}
