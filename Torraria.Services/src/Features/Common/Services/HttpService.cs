/*
 * Posts a request to a remote endpoint and maps the reply to a domain Result. GetFunctionResponse
 * checks connectivity and takes a per-endpoint semaphore. It then maps the request to its DTO with
 * AutoMapper and posts it as JSON through Flurl with Polly retries. Finally it maps a successful
 * DTO to the domain type, or alerts the user and returns the error.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain;
using Torraria.Domain.Contracts;
using Torraria.Dto;
using Flurl;
using Flurl.Http;
using Flurl.Http.Configuration;
using Polly;
using Polly.Contrib.WaitAndRetry;

namespace Torraria.Services.Features.Common.Services
{
  internal sealed class HttpService : IHttpService
  {
    /// <summary>
    /// Static and keyed by endpoint only, so all instances share one gate per endpoint, even across
    /// different base URLs; each gate admits one caller at a time.
    /// </summary>
    private static readonly ConcurrentDictionary<string, SemaphoreSlim> Semaphores = new ConcurrentDictionary<string, SemaphoreSlim>();

    private readonly IAnalyticsService _analyticsService;
    private readonly IConnectivityService _connectivityService;
    private readonly IFlurlClientFactory _flurlClientFactory;
    private readonly ILoggingService _loggingService;
    private readonly IMapper _mapper;

    public HttpService(IFlurlClientFactory flurlClientFactory, IMapper mapper, IConnectivityService connectivityService, IAnalyticsService analyticsService, ILoggingService loggingService)
    {
      _flurlClientFactory = flurlClientFactory;
      _mapper = mapper;
      _connectivityService = connectivityService;
      _analyticsService = analyticsService;
      _loggingService = loggingService;
    }

    public async Task<Result<TResponse>> GetFunctionResponse<TRequest, TRequestDto, TResponseDto, TResponse>(TRequest request, string baseUrl, string endpoint, Dictionary<string, string> headers = null, int retries = 3) where TResponseDto : FunctionResponseDto
      where TResponse : Domain.Models.FunctionResponse
    {
      _loggingService.Trace("HttpService.GetFunctionResponse: " + baseUrl + endpoint);

      // When the connectivity check returns true, the call fails before any semaphore is taken.
      if (await _connectivityService.AlertIfNoInternet().ConfigureAwait(false))
      {
        return Result.Fail<TResponse>("No internet connection");
      }
      var semaphore = GetSemaphore(endpoint);

      try
      {
        await semaphore.WaitAsync().ConfigureAwait(false);
        var client = _flurlClientFactory.Get(baseUrl);

        // Retries only FlurlHttpException, with jittered delays starting near one second; with the
        // default of 3 retries, a request is attempted up to four times.
        var retryPolicy = Policy.Handle<FlurlHttpException>().WaitAndRetryAsync(Backoff.DecorrelatedJitterBackoffV2(TimeSpan.FromSeconds(1), retries));

        // ExecuteAndCaptureAsync puts the final exception into the PolicyResult instead of
        // throwing it, which is why the outcome is checked next.
        PolicyResult<TResponseDto> response = await retryPolicy
          .ExecuteAndCaptureAsync(async () => await client.Request(endpoint).SetQueryParam("code", "YOUR_FUNCTION_KEY", false, NullValueHandling.Remove)
            .WithHeaders(headers, true).PostJsonAsync(_mapper.Map<TRequestDto>(request), completionOption: HttpCompletionOption.ResponseContentRead)
            .ReceiveJson<TResponseDto>()
            .ConfigureAwait(false)).ConfigureAwait(false);

        if (response.Outcome == OutcomeType.Failure)
        {
          _analyticsService.TrackException(response.FinalException, new Dictionary<string, string> {{"GetFunctionResponse", endpoint}});

          _connectivityService.AlertSomethingWentWrong();
          return Result.Fail<TResponse>(response.FinalException.Message);
        }

        if (response.Result.Success)
        {
          return Result.Ok(_mapper.Map<TResponse>(response.Result));
        }

        // The user sees the server's message when one is present and a generic alert otherwise;
        // the Errors text is then tracked and returned.
        if (!string.IsNullOrEmpty(response.Result.UserAlertMessage))
        {
          _connectivityService.AlertUserMessage(response.Result.UserAlertMessage);
        }
        else
        {
          _connectivityService.AlertSomethingWentWrong();
        }

        if (string.IsNullOrEmpty(response.Result.Errors))
        {
          return Result.Fail<TResponse>("Failed with no error message");
        }

        _analyticsService.TrackError(response.Result.Errors);
        return Result.Fail<TResponse>(response.Result.Errors);
      }
      finally
      {
        // Runs on every exit path, including early returns and exceptions, so the endpoint is not
        // left locked for the next caller.
        semaphore.Release();
      }
    }

    private static SemaphoreSlim GetSemaphore(string endpoint)
    {
      try
      {
        // GetOrAdd returns the semaphore already stored for this endpoint, or stores and returns a
        // new one. If it throws, for example on a null endpoint, the fallback semaphore is not
        // stored, so that call is not serialized with any other.
        return Semaphores.GetOrAdd(endpoint, new SemaphoreSlim(1, 1));
      }
      catch (Exception)
      {
        return new SemaphoreSlim(1, 1);
      }
    }
  }
}
