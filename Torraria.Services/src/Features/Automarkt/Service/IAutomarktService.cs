/*
 * Declares the Automarkt operations. It fetches advertisement pages, their count, brands and
 * models, and a single advert, each with a refreshCache flag and each returning a Result wrapper.
 * It also trims descriptions, builds an email template and contacts a seller by email or phone.
 */
using System.Threading.Tasks;


using Torraria.Domain;
using Torraria.Domain.Models.Automarkt;
using Torraria.Services.Features.Automarkt.Dtos;

using FluentValidation.Results;

namespace Torraria.Services.Features.Automarkt.Service
{
    public interface IAutomarktService
    {
        Task<Result<GetAutomarktAdvertisementsResponse>> GetAutomarktAdvertisements(int page, bool refreshCache);
        Task<Result<GetAutomarktAdvertisementsCountResponse>> GetAutomarktAdvertisementsCount(bool refreshCache);
        Task<Result<GetAutomarktBrandsAndModelsResponse>> GetBrandsAndModels(bool refreshCache);
        Task<Result<GetAutomarktAdvertisementResponse>> GetAutomarktAdvertisement(string vehicleId, bool refreshCache);
        string GetTrimmedVehicleDescription(AutomarktAdvertisement automarktAdvert);
        /// <summary>
        /// Validation is a separate call from SendEmailToSeller, so a request can be checked before
        /// it is sent.
        /// </summary>
        Task<ValidationResult> ValidateEmailSellerRequest(SendEmailToSellerRequest sendEmailToSellerRequest);
        Task<Result> SendEmailToSeller(SendEmailToSellerRequest sendEmailToSellerRequest);
        Task CallSeller(AutomarktAdvertisement automarktAdvert);
        /// <summary>
        /// fullName defaults to an empty string, so the template can be requested without a name.
        /// </summary>
        string GetEmailSellerTemplateText(AutomarktAdvertisement automarktAdvertisement, string fullName = "");
    }
}
