/*
 * Declares car-report API calls that update a car's comment or spot date, each returning bool, and
 * that fetch a report or its PDF from the same request type.
 */
using Torraria.Dto.CarReports;
using Torraria.Services.APIs.CarApi;
using Torraria.Domain.Models;
using System.Threading.Tasks;

namespace Torraria.Services.Clients.Contracts
{
    public interface ICarClient
    {
        Task<bool> UpdateCarComment(CarDto car);

        /// <summary>
        /// failSilently has no default here and must be passed.
        /// </summary>
        Task<bool> UpdateSpotDate(string licensePlateNumber, bool failSilently);

        Task<DownloadPdfResponse> DownloadPdf(GetCarReportRequest getCarReportRequest);

        Task<CarReportDto> GetCarReport(GetCarReportRequest getCarReportRequest);
    }
}
