using Torraria.Services.Helpers;
using MvvmCross.Logging;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Torraria.Services.APIs
{
    /// <summary>
    /// This message handler will be only applied to the _httpClient and can be used some staffs like wrapping all the requests with some
    /// code logs, or assessing what the responses is and doing some decisions based on some status code or ... .
    /// </summary>
    public class DefaultDelegatingHandler : DelegatingHandler
    {
        private readonly IMvxLog _mvxLog;
        private readonly string _tag = "API Request: ";

        public DefaultDelegatingHandler(IMvxLog mvxLog)
        {
            _mvxLog = mvxLog;
        }

        /// <summary>
        /// Only the scheme, host and path are logged, so query strings are kept out of the trace. A
        /// relative or missing URI falls back to its original text.
        /// </summary>
        protected override async Task<HttpResponseMessage> SendAsync(
            HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var loggedUri = request.RequestUri != null && request.RequestUri.IsAbsoluteUri
                ? request.RequestUri.GetLeftPart(UriPartial.Path)
                : request.RequestUri?.OriginalString;
            _mvxLog.Trace($"{_tag}{"Method"}: {loggedUri}");
            var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            // Every response is checked before it is returned, and the full original URI is passed
            // on. A null RequestUri would throw here.
            await AssessApiResult.AssessResult(response, request.Method, request.RequestUri.OriginalString)
                .ConfigureAwait(false);

            return response;
        }
    }
}
