/*
 * Declares sending a user rating feedback DTO, with success reported as a bool.
 */
using Torraria.Dto.Account;
using System.Threading.Tasks;

namespace Torraria.Services.Clients.Contracts
{
    public interface IFeedbackClient
    {
        Task<bool> SendUserRatingFeedback(UserRatingFeedbackDto userRatingFeedbackDto);
    }
}
