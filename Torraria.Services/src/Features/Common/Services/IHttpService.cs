/*
 * Declares a generic call to a remote function, sent to baseUrl plus endpoint with optional
 * headers. The answer comes back in a Result. retries defaults to 3, TResponseDto must derive from
 * FunctionResponseDto, and TResponse must derive from FunctionResponse.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Torraria.Domain;
using Torraria.Domain.Models;
using Torraria.Dto;

namespace Torraria.Services.Features.Common.Services
{
    public interface IHttpService
    {
        Task<Result<TResponse>> GetFunctionResponse<TRequest, TRequestDto, TResponseDto, TResponse>(
            TRequest request,
            string baseUrl,
            string endpoint,
            Dictionary<string, string> headers = null,
            int retries = 3)
            where TResponseDto : FunctionResponseDto
            where TResponse : FunctionResponse;
    }
}
