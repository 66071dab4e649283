// Stand-in for Xablu.WebApiClient (not served here), written from the calls in 002 Clients/ApiClient.cs.
// WebApiClientFactory.Get builds a Refit client (RestService.For) over an HttpClient on the given base URL, with the
// given delegating handler in front of the HTTP handler and the given headers; IWebApiClient.Call runs one call
// with Polly: each attempt under a timeout (seconds), retried with exponential back-off while shouldRetry allows.
// Priority is accepted as the callers give it; here every call runs at once, whatever its priority.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Polly;
using Polly.Timeout;
using Refit;
using Xablu.WebApiClient.Enums;

namespace Xablu.WebApiClient.Enums
{
    public enum Priority
    {
        UserInitiated,
        Speculative,
        Background
    }
}

namespace Xablu.WebApiClient.Exceptions
{
    /// <summary>Thrown by Call when the API could not be built (the own exceptions of the calls pass through unchanged).</summary>
    public class WebApiClientException : Exception
    {
        public WebApiClientException(string message, Exception inner) : base(message, inner) { }
    }
}

namespace Xablu.WebApiClient
{
    public interface IWebApiClient<TApi> where TApi : class
    {
        Task<TResult> Call<TResult>(Func<TApi, Task<TResult>> operation, Priority priority = Priority.UserInitiated, int retryCount = 2,
            Func<Exception, bool> shouldRetry = null, int timeout = 60);
    }

    public static class WebApiClientFactory
    {
        /// <summary>First back-off delay; each next retry waits twice as long.</summary>
        public static TimeSpan RetryBaseDelay { get; set; } = TimeSpan.FromSeconds(1);

        public static IWebApiClient<TApi> Get<TApi>(string baseUrl, bool autoRedirectRequests = true, Func<DelegatingHandler> delegatingHandler = null,
            IDictionary<string, string> defaultHeaders = null, RefitSettings refitSettings = null) where TApi : class
        {
            HttpMessageHandler handler = new HttpClientHandler { AllowAutoRedirect = autoRedirectRequests };
            var outer = delegatingHandler?.Invoke();
            if (outer != null)
            {
                outer.InnerHandler = handler;
                handler = outer;
            }

            var httpClient = new HttpClient(handler) { BaseAddress = new Uri(baseUrl), Timeout = System.Threading.Timeout.InfiniteTimeSpan };
            if (defaultHeaders != null)
            {
                foreach (var header in defaultHeaders)
                    httpClient.DefaultRequestHeaders.TryAddWithoutValidation(header.Key, header.Value);
            }

            return new WebApiClient<TApi>(() => RestService.For<TApi>(httpClient, refitSettings ?? new RefitSettings()));
        }
    }

    internal sealed class WebApiClient<TApi> : IWebApiClient<TApi> where TApi : class
    {
        private readonly Lazy<TApi> _api;

        public WebApiClient(Func<TApi> createApi)
        {
            _api = new Lazy<TApi>(createApi);
        }

        public Task<TResult> Call<TResult>(Func<TApi, Task<TResult>> operation, Priority priority = Priority.UserInitiated, int retryCount = 2,
            Func<Exception, bool> shouldRetry = null, int timeout = 60)
        {
            TApi api;
            try
            {
                api = _api.Value;
            }
            catch (Exception ex)
            {
                throw new Exceptions.WebApiClientException($"Could not build a client for {typeof(TApi).Name}", ex);
            }

            var retry = Policy.Handle<Exception>(ex => shouldRetry?.Invoke(ex) ?? true)
                .WaitAndRetryAsync(Math.Max(0, retryCount), attempt => TimeSpan.FromTicks(WebApiClientFactory.RetryBaseDelay.Ticks * (1L << Math.Min(attempt - 1, 10))));
            var perAttemptTimeout = Policy.TimeoutAsync(TimeSpan.FromSeconds(Math.Max(1, timeout)), TimeoutStrategy.Pessimistic);
            return retry.WrapAsync(perAttemptTimeout).ExecuteAsync(() => Unwrapped(operation, api));
        }

        /// <summary>Refit wraps what the delegating handler throws in ApiRequestException; the call gets the handler's own exception.</summary>
        private static async Task<TResult> Unwrapped<TResult>(Func<TApi, Task<TResult>> operation, TApi api)
        {
            try
            {
                return await operation(api).ConfigureAwait(false);
            }
            catch (ApiRequestException ex) when (ex.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }
}
