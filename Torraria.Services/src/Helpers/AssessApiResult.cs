/*
 * Turns a non-success HTTP response into an ApiException after trying to read a JSON error body
 * for its description. Successful responses return at once. With failSilently the body is still
 * read, but nothing is thrown.
 */
using Torraria.Dto;
using System;
using System.Threading.Tasks;
using Torraria.Services.Exceptions;
using Newtonsoft.Json;
using System.Net.Http;

namespace Torraria.Services.Helpers
{
    internal static class AssessApiResult
    {
        internal static async Task AssessResult(HttpResponseMessage response, HttpMethod method, string path, bool failSilently = false)
		{
            if (response.IsSuccessStatusCode)
            {
                return;
            }

            var detailedErrormessage = string.Empty;

			if (!response.IsSuccessStatusCode)
            {
                try
                {
                    var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                    // Text that is not JSON, or that does not fit the DTO, is caught below and
                    // leaves the description empty; a literal JSON null leaves it null.
                    var errorMessageDto = JsonConvert.DeserializeObject<ErrorMessageDto>(responseString);
                    detailedErrormessage = errorMessageDto?.ErrorDescription;
                }
                catch (JsonReaderException)
                {
                }
                catch (JsonSerializationException)
                {
                    // Ignore any serialization issues to parse the ErrorDescription message.
                }
            }

            if (failSilently)
            {
                return;
            }

            // ResultContent gets the HttpContent object itself, not the string already read from
            // it.
            throw new ApiException($"Failed executing {method} on {path}, server response was {response.StatusCode}", response.StatusCode, response.Content, detailedErrormessage);
        }
    }
}
