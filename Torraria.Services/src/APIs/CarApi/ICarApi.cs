/*
 * Declares the Refit contract for the car endpoints; each attribute fixes the HTTP verb and
 * relative path of a generated call.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Torraria.Dto.CarReports;
using Torraria.Dto.VehicleData;
using Refit;

namespace Torraria.Services.APIs.CarApi
{
    public interface ICarApi
    {
        [Get("/CarReport")]
        Task<CarReportDto> GetCarReport([Query] GetCarReportRequest getCarReportRequest);

        /// <summary>
        /// AliasAs("code") values go out as the "code" query parameter, and ApiResponse exposes the
        /// response status alongside the content.
        /// </summary>
        [Put("/UpdateCarComment")]
        Task<ApiResponse<object>> UpdateCarComment([AliasAs("code")] string updateCarCommentFunctionKey, [Body] CarDto car);

        [Post("/UpdateSpotDate")]
        Task<ApiResponse<object>> UpdateSpotDate([AliasAs("code")] string updateSpotDateFunctionKey, [AliasAs("licensePlateNumber")] string licensePlateNumber);

        /// <summary>
        /// {licensePlateNumber} in the path is filled from the argument of the same name, and the
        /// report request adds query values.
        /// </summary>
        [Get("/kenteken/{licensePlateNumber}.pdf")]
        Task<ApiResponse<HttpContent>> DownloadPdf(string licensePlateNumber, [Query] GetCarReportRequest getCarReportRequest);

        [Post("/GetVehicleType")]
        Task<GetVehicleTypeResponseDto> GetVehicleType([AliasAs("code")] string defaultFunctionKey, [Body] GetVehicleTypeRequestDto getVehicleTypeRequest);
    }
}
