/*
 * Declares app review prompting around a positive experience count raised or lowered by an amount,
 * with calls to query it, postpone or stop asking, and send feedback.
 */
using Torraria.Domain.Models.Account;
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface IAppReviewService
    {
        void IncreasePositiveExperience(int amount);

        void DecreasePositiveExperience(int amount);

        Task<bool> SendAppFeedback(UserRatingFeedback userRatingFeedback);

        bool ShouldAskForAppReview();

        void AskForReviewLater();

        void NeverAskForReview();

        int GetPositiveExperienceCount();
    }
}
