/*
 * Turns a failed API call into a user alert and an analytics event, after first lowering the
 * stored positive-experience score by one. The base class supplies the offline check and the
 * dialog service, and when that check reports offline, handling stops there. Otherwise the
 * exception is matched in order: a connection failure, a Polly timeout, then an ApiException's own
 * message or its status code (408, 404, 500). Anything left unmatched is only tracked, with no
 * alert.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Custom;
using Torraria.Services.Exceptions;
using Torraria.Services.Services.Contracts;

namespace Torraria.Core.Services
{
    internal class ApiExceptionHandlerService : ExceptionHandlerService, IApiExceptionHandlerService
    {
        private readonly IAppExperienceService _appExperienceService;

        private readonly IAnalyticsService _analyticsService;

        public ApiExceptionHandlerService(
            IConnectivityService connectivityService,
            IUserDialogService userDialogService,
            IAppExperienceService appExperienceService,
            IAnalyticsService analyticsService) : base(connectivityService,
            userDialogService)
        {
            _appExperienceService = appExperienceService;
            _analyticsService = analyticsService;
        }

        public override async Task HandleApiException(Exception ex, bool failSilently = false)
        {
            // Runs before the failSilently check, so even a silent failure lowers the experience
            // score by one.
            _appExperienceService.DecreasePositiveExperience(1);

            if (failSilently)
            {
                return;
            }

            // AlertIfOffline belongs to the base class; a true result ends handling here, so no
            // second alert about the same failure is shown.
            if (await AlertIfOffline())
            {
                return;
            }

            if (ex is WebException)
            {
                _analyticsService.TrackEvent(
                    new ApiFailureEvent(
                        $"HandleApiException: Display user message: {Localization.Translations.AppResources.InternetMayBeDisconnected}"));

                await UserDialogService.AlertAsync(Localization.Translations.AppResources.InternetMayBeDisconnected);
            }

            // A Polly TimeoutRejectedException gets the same message and event text as an HTTP 408
            // from the API further down.
            if (ex is Polly.Timeout.TimeoutRejectedException)
            {
                _analyticsService.TrackEvent(
                    new ApiFailureEvent(
                        $"{nameof(HandleApiException)}: Display user message: {HttpStatusCode.RequestTimeout}"));

                await UserDialogService.AlertAsync(Localization.Translations.AppResources
                    .ConnectionTimedOutDecription);
                return;
            }

            if (ex is ApiException apiException)
            {
                // A server-supplied message takes precedence over every status-code mapping below,
                // so an ApiException carrying both a message and a 404 shows the message.
                if (!string.IsNullOrEmpty(apiException.DetailedErrorMessage))
                {
                    _analyticsService.TrackEvent(
                        new ApiFailureEvent(
                            $"HandleApiException: Display user message: {apiException.DetailedErrorMessage}"));

                    await UserDialogService.AlertAsync(apiException.DetailedErrorMessage);
                    return;
                }

                if (apiException.ResultHttpStatusCode == HttpStatusCode.RequestTimeout)
                {
                    _analyticsService.TrackEvent(
                        new ApiFailureEvent(
                            $"{nameof(HandleApiException)}: Display user message: {HttpStatusCode.RequestTimeout}"));

                    await UserDialogService.AlertAsync(Localization.Translations.AppResources
                        .ConnectionTimedOutDecription);
                    return;
                }

                if (apiException.ResultHttpStatusCode == HttpStatusCode.NotFound)
                {
                    _analyticsService.TrackEvent(
                        new ApiFailureEvent(
                            $"{nameof(HandleApiException)}: Display user message: {HttpStatusCode.NotFound}"));

                    await UserDialogService.AlertAsync(Localization.Translations.AppResources.NotFound);
                    return;
                }

                // Only this branch puts the whole exception into the event text, alongside the
                // message shown to the user.
                if (apiException.ResultHttpStatusCode == HttpStatusCode.InternalServerError)
                {
                    _analyticsService.TrackEvent(
                        new ApiFailureEvent(
                            $"{nameof(HandleApiException)}: API exception not handled: {apiException}. Display user message: {Localization.Translations.AppResources.InternalServerErrorMessage}"));

                    await UserDialogService.AlertAsync(Localization.Translations.AppResources
                        .InternalServerErrorMessage);
                    return;
                }
            }

            // Reached by any exception not matched above, including an ApiException with no
            // message and another status such as 401; it is tracked, but no alert is shown.
            _analyticsService.TrackEvent(
                new ApiFailureEvent($"HandleApiException: API exception not handled and failed silently"));
        }
    }
}
