/*
 * Runs the real ApiClient against a local HTTP listener that gives every request the same status
 * and body and counts the requests, to check when failures are retried. The constructor shortens
 * the retry base delay so retries finish quickly. The probe subclass fixes two retries and sends
 * calls to the local server. The recording handler keeps the exception the client reports. The
 * other stubs report being online and disable logging.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Logging;
using Torraria.Domain.Contracts;
using Torraria.Dto.TotalCostOfOwnerships;
using Torraria.Services.APIs.TcoApi;
using Torraria.Services.Clients;
using Torraria.Services.Exceptions;
using Torraria.Services.Services.Contracts;
using Xablu.WebApiClient;
using Xunit;

namespace Torraria.Tests.Services
{
    /// <summary>
    /// An error the backend explains (errordescription in the body) is not retried; any other
    /// failure is, and the caller gets default after the handler has seen the exception.
    /// </summary>
    public class ApiClientRetryTests
    {
        public ApiClientRetryTests()
        {
            // A static setting, so it applies to every client in the process; it is set again
            // before each test.
            WebApiClientFactory.RetryBaseDelay = TimeSpan.FromMilliseconds(10);
        }

        /// <summary>
        /// A 400 with an errordescription is sent once and its text is surfaced; a 500 with an
        /// empty body is sent three times (the first try plus retryCount 2), with no detailed
        /// message.
        /// </summary>
        [Theory]
        [InlineData(400, "{\"errordescription\":\"Unknown licence plate\"}", 1, "Unknown licence plate")]
        [InlineData(500, "", 3, "")]
        public async Task RetriesOnlyUnexplainedErrors(int status, string body, int expectedRequests, string detailedMessage)
        {
            using var server = new OneAnswerServer(status, body);
            var handler = new RecordingHandler();
            var client = new TcoClientProbe(handler);

            var result = await client.GetTotalCostOfOwnerships(server.BaseUrl);

            Assert.Null(result);
            Assert.Equal(expectedRequests, server.Requests);
            // The client must pass an ApiException to the handler even though it returns null to
            // the caller.
            var apiException = Assert.IsType<ApiException>(handler.Exception);
            // A missing detailed message is compared as an empty string.
            Assert.Equal(detailedMessage, apiException.DetailedErrorMessage ?? string.Empty);
        }

        private sealed class TcoClientProbe : ApiClient<ITcoApi>
        {
            public TcoClientProbe(IApiExceptionHandlerService handler) : base(handler, null, new Online(), new NoLog())
            {
            }

            public Task<List<TotalCostOfOwnershipDto>> GetTotalCostOfOwnerships(string baseUrl)
                => Call(api => api.GetTotalCostOfOwnerships("key"), retryCount: 2, timeout: 5, alternateBaseUrl: baseUrl);
        }

        /// <summary>
        /// Answers every request with the same status and body and counts the requests.
        /// </summary>
        private sealed class OneAnswerServer : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            private int _requests;

            public OneAnswerServer(int status, string body)
            {
                // Port 0 makes the OS pick a free port, which is then handed to HttpListener.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                var port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();

                // HttpListener prefixes must end in a slash.
                BaseUrl = $"http://127.0.0.1:{port}/";
                _listener.Prefixes.Add(BaseUrl);
                _listener.Start();
                // Runs the answer loop in the background; GetContextAsync throws once the listener
                // is closed, and that ends the loop.
                _ = Task.Run(async () =>
                {
                    while (_listener.IsListening)
                    {
                        HttpListenerContext context;
                        try { context = await _listener.GetContextAsync(); }
                        catch (Exception) { return; }

                        // Interlocked, because the test thread reads the count while this loop
                        // updates it.
                        Interlocked.Increment(ref _requests);
                        // An empty body becomes zero bytes, so the response has no content.
                        var bytes = Encoding.UTF8.GetBytes(body);
                        context.Response.StatusCode = status;
                        context.Response.ContentType = "application/json";
                        await context.Response.OutputStream.WriteAsync(bytes);
                        context.Response.Close();
                    }
                });
            }

            public string BaseUrl { get; }

            public int Requests => _requests;

            /// <summary>
            /// Closing the listener stops the answer loop.
            /// </summary>
            public void Dispose() => _listener.Close();
        }

        private sealed class RecordingHandler : IApiExceptionHandlerService
        {
            public Exception Exception { get; private set; }

            /// <summary>
            /// Keeps only the latest exception and ignores failSilently.
            /// </summary>
            public Task HandleApiException(Exception ex, bool failSilently = false)
            {
                Exception = ex;
                return Task.CompletedTask;
            }

            public Task<bool> AlertIfOffline() => Task.FromResult(false);

            public bool IsConnectedOnline() => true;
        }

        private sealed class Online : IConnectivityService
        {
            public bool IsConnected => true;

            public void AlertUserMessage(string message) { }

            public void AlertSomethingWentWrong() { }

            public Task<bool> AlertIfNoInternet() => Task.FromResult(false);
        }

        private sealed class NoLog : IMvxLog
        {
            public bool IsLogLevelEnabled(MvxLogLevel logLevel) => false;

            public bool Log(MvxLogLevel logLevel, Func<string> messageFunc, Exception exception = null, params object[] formatParameters) => true;
        }
    }
}
