/*
 * Defines a query object and the Refit car contract that uses it. Refit flattens
 * GetCarReportRequest into query parameters named by its AliasAs attributes. One object therefore
 * carries the units, currency and key for both the report call and the PDF download.
 */
using Torraria.Dto.CarReports;
using Polly;
using Refit;
using System.Net.Http;
using System.Threading.Tasks;

namespace Torraria.Services.APIs.CarApi
{
    /// <summary>
    /// Each property becomes one query parameter under its alias; for example, DistanceUnit is sent
    /// as distance_unit.
    /// </summary>
    public class GetCarReportRequest
     {
         [AliasAs("distance_unit")]
         public string DistanceUnit { get; set; }
         [AliasAs("volume_unit")]
         public string VolumeUnit { get; set; }
         [AliasAs("currency")]
         public string Currency { get; set; }
         /// <summary>
         /// The key travels inside this object as code, so the calls that take it need no separate
         /// key parameter.
         /// </summary>
         [AliasAs("code")]
         public string CarApiFunctionKey { get; set; }
     }
}

namespace Torraria.Services.APIs.Contracts
{
    /// <summary>
    /// Declared in the Contracts namespace. CarApi.GetCarReportRequest still resolves to the
    /// Torraria.Services.APIs.CarApi namespace, because both namespaces sit under
    /// Torraria.Services.APIs.
    /// </summary>
    public interface ICarApi
    {
        [Get("/CarReport")]
        Task<CarReportDto> GetCarReport([Query] CarApi.GetCarReportRequest getCarReportRequest);
    
        [Put("/UpdateCarComment")]
        Task<ApiResponse<object>> UpdateCarComment([AliasAs("code")] string updateCarCommentFunctionKey, 
                                                            [Body] CarDto car);

        /// <summary>
        /// The plate goes in the query string, not the body, of this POST.
        /// </summary>
        [Post("/UpdateSpotDate")]
        Task<ApiResponse<object>> UpdateSpotDate([AliasAs("code")] string updateSpotDateFunctionKey,
                                                  [AliasAs("licensePlateNumber")] string licensePlateNumber);

        /// <summary>
        /// licensePlateNumber fills the route placeholder, so a plate AB12CD requests
        /// /kenteken/AB12CD.pdf with the request object's fields as the query.
        /// ApiResponse&lt;HttpContent&gt; leaves the PDF content unread, for the caller to consume.
        /// </summary>
        [Get("/kenteken/{licensePlateNumber}.pdf")]
        Task<ApiResponse<HttpContent>> DownloadPdf(string licensePlateNumber,
                                                   [Query] CarApi.GetCarReportRequest getCarReportRequest);
    }
}
