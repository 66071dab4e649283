/*
 * Declares the car report contract. It fetches a report by license plate, with an optional
 * refresh, and manages that report's cache entry. It remembers the preferred report type and which
 * report sections are expanded. It also adds cars to lists, downloads a PDF, and looks up the
 * report configuration and vehicle type.
 */
using System.Collections.Generic;
using System.Threading.Tasks;


using Torraria.Domain.Configurations;
using Torraria.Domain.Models.CarLists;
using Torraria.Domain.Models.CarReports;
using Torraria.Dto.CarReports;
using Torraria.Services.Features.VehicleData.Dtos;
using Torraria.Domain;

namespace Torraria.Services.Features.CarReports.Service
{
    public interface ICarService
    {
        Task<CarReport> GetCarReport(string licensePlateNumber, bool refresh = false);
        void RemoveCarReportCache(string licensePlateNumber);
        string GetCarReportCacheKey(string licensePlateNumber);
        string GetPreferredReportType();
        string SetPreferredReportType(string reportType);
        bool CarReportIsCached(string licensePlateNumber);
        /// <summary>
        /// An overload at the later AddCarToMyCars takes only the license plate number instead of a
        /// Car.
        /// </summary>
        Task<bool> AddCarToMyCars(Car car);
        Task<bool> AddCarToList(CarList carList, string licensePlateNumber);
        Task<bool> AddCarToMyCars(string licensePlateNumber);
        void SetCarReportSectionExpanded(ReportSectionType reportSectionType, bool expanded);
        List<ReportSectionType> GetCarReportExpandedSections();
        Task DownloadPdf(string licensePlateNumber);
        Task<CarReportConfig> GetCarReportConfig();
        Task<Result<GetVehicleTypeResponse>> GetVehicleType(GetVehicleTypeRequest getVehicleTypeRequest);
    }
}
