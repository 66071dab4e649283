/*
 * Wraps each call to a Refit API interface so that callers get default back instead of an
 * exception. Call first asks the connectivity service whether to stop for lack of internet. It
 * then builds a client through GetClient with the configured or an alternate base URL and the
 * current headers, and runs the operation through that client with retries and a timeout. Any
 * exception that reaches the outer catch is handed to the exception handler service and becomes
 * default. Subclasses only supply the lambda that picks the API method and any non-default
 * options.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Torraria.Services.APIs;
using Torraria.Services.Exceptions;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Logging;
using Newtonsoft.Json;
using Polly;
using Refit;
using Xablu.WebApiClient;
using Xablu.WebApiClient.Enums;

namespace Torraria.Services.Clients
{
    /// <summary>
    /// TApi is the Refit interface type; each subclass fixes it and goes through the protected
    /// Call.
    /// </summary>
    class ApiClient<TApi> where TApi : class
    {
        private readonly IApiExceptionHandlerService _apiExceptionHandlerService;
        private readonly IHeadersService _headersService;
        private readonly Domain.Contracts.IConnectivityService _connectivityService;
        private readonly IMvxLog _mvxLog;

        public ApiClient(
            IApiExceptionHandlerService apiExceptionHandlerService,
            IHeadersService headersService,
            Domain.Contracts.IConnectivityService connectivityService,
            IMvxLog mvxLog)
        {
            _apiExceptionHandlerService = apiExceptionHandlerService;
            _headersService = headersService;
            _connectivityService = connectivityService;
            _mvxLog = mvxLog;
        }

        /// <summary>
        /// Returns default instead of throwing when offline or when the call fails after retries,
        /// so callers must treat null or false as failure. maxAttempts gives the retry count and
        /// connectionTimeout the timeout (seconds) under the names some clients use;
        /// retryDelayInSeconds waits that long between retries.
        /// </summary>
        protected async Task<TResult> Call<TResult>(Func<TApi, Task<TResult>> operation,
            int retryCount = 3,
            int timeout = 10,
            Priority priority = Priority.UserInitiated,
            Func<Exception, bool> shouldRetry = null,
            string alternateBaseUrl = null,
            int? maxAttempts = null,
            int? retryDelayInSeconds = null,
            int? connectionTimeout = null)
        {
            // The alternate names win whenever they are given: maxAttempts 5 with retryCount 3
            // leaves 5 retries.
            retryCount = maxAttempts ?? retryCount;
            timeout = connectionTimeout ?? timeout;

            // When this reports true, Call ends with default before any client is built or request
            // sent.
            if (await _connectivityService.AlertIfNoInternet().ConfigureAwait(false))
            {
                return default;
            }

            if (shouldRetry == null)
            {
                // The default predicate retries every exception except an ApiException that
                // carries a detailed error message.
                shouldRetry = ShouldRetryIfNoErrorMessage();
            }

            try
            {
                var client = await GetClient(alternateBaseUrl).ConfigureAwait(false);

                // Zero retries are passed to the client in this branch, so Polly is the only retry
                // loop; with retryCount 3 the operation runs at most 4 times.
                if (retryDelayInSeconds.HasValue)
                {
                    // The retries are run here, so that each waits the given delay.
                    return await Policy.Handle<Exception>(shouldRetry)
                        .WaitAndRetryAsync(retryCount, _ => TimeSpan.FromSeconds(retryDelayInSeconds.Value))
                        .ExecuteAsync(() => client.Call(operation, priority, 0, shouldRetry, timeout)).ConfigureAwait(false);
                }

                // Without a delay, the number of retries and their spacing are left to the web API
                // client itself.
                return await client.Call(operation, priority, retryCount, shouldRetry, timeout).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // The second argument is true for every priority other than UserInitiated, such as
                // the Speculative priority used for background registration.
                await _apiExceptionHandlerService.HandleApiException(ex, priority != Priority.UserInitiated).ConfigureAwait(false);
                return default;
            }
        }

        private async Task<IWebApiClient<TApi>> GetClient(string alternateBaseUrl = null)
        {
            // New serializer settings and a new client request are made on every call;
            // TypeNameHandling.None keeps type metadata out of the JSON.
            var settings = new RefitSettings { ContentSerializer = new NewtonsoftJsonContentSerializer(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.None }) };
            var baseUrl = alternateBaseUrl ?? Config.ApiBaseUrl;

            // With no headers service, as DeviceRegistrationClient passes, an empty header
            // dictionary is used; otherwise headers are created anew for each call.
            return WebApiClientFactory.Get<TApi>(baseUrl, true, () => new DefaultDelegatingHandler(_mvxLog), _headersService is null ? new Dictionary<string, string>() : await (_headersService?.CreateHeaders()).ConfigureAwait(false), settings);
        }

        private Func<Exception, bool> ShouldRetryIfNoErrorMessage()
        {
            return ex =>
            {
                // Retrying stops as soon as the server has returned a detailed error message.
                if (ex is Exceptions.ApiException apiException && !string.IsNullOrEmpty(apiException.DetailedErrorMessage))
                {
                    return false;
                }

                // Default, always retry
                return true;
            };
        }
    }
}
