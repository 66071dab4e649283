/*
 * Declares the car operations for callers: fetching a report, updating a comment or spot date,
 * downloading the report PDF and looking up a vehicle type.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Torraria.Domain.Models;
using Torraria.Dto.CarReports;
using Torraria.Services.APIs.CarApi;

namespace Torraria.Services.Clients
{ public interface ICarClient
    {
        Task<bool> UpdateCarComment(CarDto car);

        Task<bool> UpdateSpotDate(string licensePlateNumber, bool failSilently);

        /// <summary>
        /// Unlike the API's ApiResponse&lt;HttpContent&gt;, this returns a DownloadPdfResponse
        /// model.
        /// </summary>
        Task<DownloadPdfResponse> DownloadPdf(GetCarReportRequest getCarReportRequest);

        Task<CarReportDto> GetCarReport(GetCarReportRequest getCarReportRequest);

        Task<Torraria.Dto.VehicleData.GetVehicleTypeResponseDto> GetVehicleType(Torraria.Dto.VehicleData.GetVehicleTypeRequestDto getVehicleTypeRequest);
    }
}
