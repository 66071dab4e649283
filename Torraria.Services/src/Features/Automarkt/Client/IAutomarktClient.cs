/*
 * Declares the Automarkt operations: listing and counting advertisements, loading brands and
 * models, fetching one advertisement, recording an event and emailing a seller. Each one returns a
 * Result wrapper around its domain response.
 */
using System.Threading.Tasks;
using Torraria.Domain;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Automarkt;
using Torraria.Services.Features.Automarkt.Dtos;

namespace Torraria.Services.Features.Automarkt.Client
{
    public interface IAutomarktClient
    {
        Task<Result<GetAutomarktAdvertisementsResponse>> GetAutomarktAdvertisements(GetAutomarktAdvertisementsRequest getAutomarktAdvertisementsRequest);

        Task<Result<GetAutomarktAdvertisementsCountResponse>> GetAutomarktAdvertisementsCount(GetAutomarktAdvertisementsCountRequest getAutomarktAdvertisementsRequest);

        /// <summary>
        /// Takes no arguments, unlike every other member.
        /// </summary>
        Task<Result<GetAutomarktBrandsAndModelsResponse>> GetBrandsAndModels();

        Task<Result<GetAutomarktAdvertisementResponse>> GetAutomarktAdvertisement(GetAutomarktAdvertisementRequest request);

        Task<Result<AddAutomarktEventResponse>> AddAutomarktEvent(AddAutomarktEventRequest request);

        Task<Result<SendEmailToSellerResponse>> SendEmailToSeller(SendEmailToSellerRequest sendEmailToSellerRequest);
    }
}
