/*
 * Decides when to prompt the user for an app review and sends the user's rating feedback to the
 * server. A positive-experience counter kept in the preferences cache is raised and lowered by
 * callers. ShouldAskForAppReview compares that counter with a configured threshold, unless a
 * never-ask flag is set or a postponement date written by AskForReviewLater is still ahead.
 * SendAppFeedback copies the same counter, device and app details, the Crashlytics identifier and
 * the push token into the caller's model, maps it to a DTO and returns the client's result.
 */
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.Account;
using Torraria.Dto.Account;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using DeviceInfo = Xamarin.Essentials.DeviceInfo;

namespace Torraria.Services.Services
{
    public class AppReviewService : IAppReviewService
    {
        private readonly IPreferencesCache _preferencesCache;
        private readonly IFeedbackClient _feedbackClient;
        private readonly IMapper _mapper;
        private readonly IAppPlatform _appPlatform;
        private readonly ISecureCache _secureCache;

        public AppReviewService(IPreferencesCache preferencesCache,
                                IFeedbackClient feedbackClient,
                                IMapper mapper,
                                IAppPlatform appPlatform,
                                ISecureCache secureCache)
        {
            _preferencesCache = preferencesCache;
            _feedbackClient = feedbackClient;
            _mapper = mapper;
            _appPlatform = appPlatform;
            _secureCache = secureCache;
        }

        public async Task<bool> SendAppFeedback(UserRatingFeedback userRatingFeedback)
        {
            // The caller's model is modified in place, so any values it already held for these
            // fields are overwritten.
            userRatingFeedback.PositiveExperienceScore = GetPositiveExperienceCount();
            userRatingFeedback.ReportType = _preferencesCache.Get(Config.PreferedReportTypeCacheKey);
            userRatingFeedback.Os = DeviceInfo.Platform.ToString();
            userRatingFeedback.OsVersion = DeviceInfo.VersionString;
            userRatingFeedback.App = Config.ApplicationIdentifier;
            userRatingFeedback.AppVersion = _appPlatform.Version;
            userRatingFeedback.Manufacturer = DeviceInfo.Platform.ToString();
            userRatingFeedback.Edition = DeviceInfo.Model;
            userRatingFeedback.Tablet = DeviceInfo.Idiom == DeviceIdiom.Tablet;
            userRatingFeedback.CrashlyticsIdentifier = await _secureCache.Get(Config.CrashlyticsUserIdCacheKey).ConfigureAwait(false);

            var pushClientRequest = await _appPlatform.GetAzureNotificationHubRegistrationRequest()
                                                        .ConfigureAwait(false);
            // If the platform returns no registration request, the token is sent as null instead
            // of throwing.
            userRatingFeedback.PushChannelToken = pushClientRequest?.PushChannel;

            var userRatingFeedbackDto = _mapper.Map<UserRatingFeedbackDto>(userRatingFeedback);
            return await _feedbackClient.SendUserRatingFeedback(userRatingFeedbackDto)
                                        .ConfigureAwait(false);
        }

        public bool ShouldAskForAppReview()
        {
            var neverAskForAppReview = _preferencesCache.GetBool(Config.NeverAskForAppReviewCacheKey);

            // The never-ask flag is checked first, so it overrides both the postponement date and
            // the counter.
            if (neverAskForAppReview)
                return false;

            var dateToAskForAppReview = _preferencesCache.GetDateTime(Config.DateToAskForAppReviewCacheKey);
            // A stored date still in the future means the user chose to be asked later, so no
            // prompt is shown yet.
            if (dateToAskForAppReview > DateTime.UtcNow)
                return false;

            // The comparison is strict: if the threshold were 5, a count of 5 returns false and a
            // count of 6 returns true.
            return GetPositiveExperienceCount() > Config.PositiveExperienceThreshold;
        }

        public void AskForReviewLater()
        {
            // The date is stored in UTC so that it matches the DateTime.UtcNow comparison in
            // ShouldAskForAppReview.
            _preferencesCache.Insert(Config.DateToAskForAppReviewCacheKey, DateTime.UtcNow.AddMonths(2));
        }

        public void NeverAskForReview()
        {
            _preferencesCache.Insert(Config.NeverAskForAppReviewCacheKey, true);
        }

        public void IncreasePositiveExperience(int amount)
        {
            // This is a read-then-write on the stored counter, and nothing bounds the result.
            _preferencesCache.Insert(Config.PositiveExperienceCountCacheKey, GetPositiveExperienceCount() + amount);
        }

        public void DecreasePositiveExperience(int amount)
        {
            // Nothing clamps the counter here, so decreases can take it below zero.
            _preferencesCache.Insert(Config.PositiveExperienceCountCacheKey, GetPositiveExperienceCount() - amount);
        }

        public int GetPositiveExperienceCount()
        {
            return _preferencesCache.GetInt(Config.PositiveExperienceCountCacheKey);
        }
    }
}
