/*
 * Orders an environment sticker by posting the request through IHttpService with headers from
 * IHeadersService. It uses the default retry count, and the endpoint name serves as the semaphore
 * key, so orders run one at a time.
 */
using System;
using System.Threading.Tasks;
using Torraria.Dto.EnvironmentStickers;
using Torraria.Domain;
using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Services.Features.Common.Services;
using Torraria.Services.Services.Contracts;

namespace Torraria.Services.Features.EnvironmentSticker.Client
{
  internal sealed class EnvironmentStickerClient : IEnvironmentStickerClient
  {
    private const string OrderEnvironmentStickerUrl = "OrderEnvironmentSticker";
    /// <summary>
    /// Read once, when the type is first used: an environment variable overrides the built-in base
    /// URL, and later changes to the variable are not seen.
    /// </summary>
    private static readonly string ProductionApiUrl = System.Environment.GetEnvironmentVariable("TORRARIA_STICKER_ORDER_BASE_URL") ?? "https://backend-prod.example/api/";
    private readonly IHeadersService _headersService;
    private readonly IHttpService _httpService;

    public EnvironmentStickerClient(IHttpService httpService, IHeadersService headersService)
    {
      _httpService = httpService;
      _headersService = headersService;
    }

    public async Task<Result<OrderEnvironmentStickerResponse>> OrderEnvironmentSticker(OrderEnvironmentStickerRequest request)
    {
      // Headers are built again before each order, and the null argument goes to CreateHeaders as
      // it is.
      var headers = await _headersService.CreateHeaders(null).ConfigureAwait(false);

      return await _httpService.GetFunctionResponse<OrderEnvironmentStickerRequest, OrderEnvironmentStickerRequestDto, OrderEnvironmentStickerResponseDto, OrderEnvironmentStickerResponse>(request, ProductionApiUrl, OrderEnvironmentStickerUrl, headers).ConfigureAwait(false);
    }
  }
}
