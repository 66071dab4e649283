/*
 * Refit contract for the user's saved cars: list, add, remove, and update a car's APK date, each
 * with the key as code.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Dto.CarReports;
using Polly;
using Refit;

namespace Torraria.Services.APIs.MyCarApi
{
    public interface IMyCarApi
    {
        [Get("/GetMyCars")]
        Task<List<MyCarDto>> GetMyCars([AliasAs("code")] string functionKey);

        /// <summary>
        /// Adding returns the stored MyCarDto, while RemoveFromMyCars returns only a status.
        /// </summary>
        [Put("/AddToMyCars")]
        Task<MyCarDto> AddToMyCars([AliasAs("code")] string addToMyCarsFunctionKey,
                                      [Body] MyCarDto myCarDto);

        [Put("/RemoveFromMyCars")]
        Task<ApiResponse<object>> RemoveFromMyCars([AliasAs("code")] string removeFromMyCarsFunctionKey,
                                                   [Body] MyCarDto myCarDto);

        /// <summary>
        /// Sends the whole MyCarDto as the PUT body, so the date to store is read from that object.
        /// </summary>
        [Put("/UpdateMyCarApkDate")]
        Task<ApiResponse<object>> UpdateMyCarApkDate([AliasAs("code")] string updateMyCarApkDateFunctionKey,
                                                     [Body] MyCarDto myCarDto);
    }
}
