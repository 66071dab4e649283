/*
 * Declares the Refit contract for car reports and car edits: fetching a report from a
 * GetCarReportRequest, updating a comment or a spot date, and downloading a PDF.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Torraria.Dto.CarReports;
using Torraria.Services.APIs.CarApi;
using Newtonsoft.Json;
using Refit;

namespace Torraria.Services.APIs.Contracts
{
    public interface ICarApi : IApi
    {
        [Post("/car/report")]
        Task<CarReportDto> GetCarReport(GetCarReportRequest getCarReportRequest);

        [Post("/car/comment/update")]
        Task<ApiResponse<object>> UpdateCarComment([AliasAs("functionKey")] string updateCarCommentFunctionKey, [Body] CarDto car);

        [Post("/car/spotdate/update")]
        Task<ApiResponse<object>> UpdateSpotDate([AliasAs("functionKey")] string updateSpotDateFunctionKey, [AliasAs("licensePlateNumber")] string licensePlateNumber);

        /// <summary>
        /// The plate fills the route segment, and the HttpContent return hands back the raw PDF
        /// payload for the caller to read.
        /// </summary>
        [Post("/car/report/pdf/{licensePlateNumber}")]
        Task<ApiResponse<HttpContent>> DownloadPdf(string licensePlateNumber, [Body] GetCarReportRequest getCarReportRequest);
    }
}
