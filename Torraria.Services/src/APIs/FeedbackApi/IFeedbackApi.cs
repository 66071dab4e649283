/*
 * Refit contract that posts a user rating feedback DTO and returns only the response status
 * through ApiResponse.
 */
using System.Threading.Tasks;
using Torraria.Dto.Account;
using Polly;
using Refit;

namespace Torraria.Services.APIs.FeedbackApi
{
    public interface IFeedbackApi
    {
        [Post("/UserRatingFeedback")]
        Task<ApiResponse<object>> SendUserRatingFeedback([AliasAs("code")] string userRatingFeedbackFunctionKey, [Body] UserRatingFeedbackDto userRatingFeedbackDto);
    }
}
