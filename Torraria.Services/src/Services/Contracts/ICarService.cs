/*
 * Declares the car report service: fetching a report by plate with optional refresh, managing its
 * cache per plate or all at once, a preferred report type, expanded report sections, adding cars
 * to lists, PDF download, report config and vehicle type lookup.
 */
using Torraria.Dto.CarReports;
using Torraria.Domain;
using Torraria.Domain.Models.CarReports;
using Torraria.Domain.Configurations;
using Torraria.Domain.Models.CarLists;
using Torraria.Services.Features.VehicleData.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface ICarService
    {
        Task<CarReport> GetCarReport(string licensePlateNumber, bool refresh = false);

        void RemoveCarReportCache(string licensePlateNumber);

        string GetCarReportCacheKey(string licensePlateNumber);

        string GetPrefferedReportType();

        /// <summary>
        /// Returns a string rather than void, even though it is a setter.
        /// </summary>
        string SetPrefferedReportType(string reportType);

        bool IsReportTypeSelected();

        bool CarReportIsCached(string licensePlatenumber);

        void RemoveAllCarReportCaching();

        Task<bool> AddCarToMyCars(Car car);

        Task<bool> AddCarToList(CarList carList, string licensePlateNumber);

        Task<bool> AddCarToMyCars(string licensePlateNumber);

        void SetCarReportSectionExpandend(ReportSectionType reportSectionType, bool expanded);

        List<ReportSectionType> GetCarReportExpandedSections();

        Task DownloadPdf(string licensePlateNumber);

        Task<CarReportConfig> GetCarReportConfig();

        /// <summary>
        /// The only member here whose response is wrapped in Result&lt;T&gt;.
        /// </summary>
        Task<Result<GetVehicleTypeResponse>> GetVehicleType(GetVehicleTypeRequest getVehicleTypeRequest);
    }
}
