/*
 * Reaches the car API for reports, comment and spot-date updates, vehicle type lookups and PDF
 * download. Each request goes through the inherited Call, so offline and failing requests come
 * back as null or false rather than as exceptions. Report and vehicle type methods return the DTO
 * straight from Call. Update methods reduce the HTTP response to a success bool. DownloadPdf alone
 * targets a different base URL and copies the response body into a memory stream for the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Mime;
using System.Threading.Tasks;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Dto;
using Torraria.Dto.CarReports;
using Torraria.Dto.VehicleData;
using Torraria.Services.APIs;
using Torraria.Services.APIs.CarApi;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Exceptions;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Logging;
using Refit;
using Xablu.WebApiClient;
using Xablu.WebApiClient.Enums;

namespace Torraria.Services.Clients
{
    class CarClient : ApiClient<ICarApi>, ICarClient
    {
        public CarClient(
            IApiExceptionHandlerService apiExceptionHandlerService,
            IHeadersService headersService,
            IConnectivityService connectivityService,
            IMvxLog mvxLog)
            : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog) { }

        /// <summary>
        /// Builds the request from loose arguments and adds the report function key; the other
        /// overload sends a ready-made request unchanged.
        /// </summary>
        public Task<CarReportDto> GetCarReport(
            string licensePlateNumber,
            string editionCode,
            Guid? customReportId = default,
            bool isPremium = false,
            bool isTorrariaPlusSubscriber = false,
            bool hasTcoReport = false)
            => Call(carApi => carApi.GetCarReport(new GetCarReportRequest(
                Config.GetCarReportFunctionKey,
                licensePlateNumber,
                isPremium,
                isTorrariaPlusSubscriber,
                hasTcoReport,
                editionCode,
                customReportId)));

        /// <summary>
        /// Returns null when offline or when the call fails after retries.
        /// </summary>
        public Task<CarReportDto> GetCarReport(GetCarReportRequest getCarReportRequest)
            => Call(carApi => carApi.GetCarReport(getCarReportRequest));

        public async Task<bool> UpdateCarComment(CarDto car)
        {
            var response = await Call(
                    carapi => carapi.UpdateCarComment(Config.UpdateCarCommentFunctionKey, car),
                    priority: Priority.UserInitiated)
                .ConfigureAwait(false);

            // False for a null response or a non-success status.
            return response?.IsSuccessStatusCode ?? false;
        }

        public async Task<bool> UpdateSpotDate(string licensePlateNumber, bool failSilently)
        {
            var response = await Call(
                    carapi => carapi.UpdateSpotDate(Config.UpdateSpotDateFunctionKey, licensePlateNumber),
                    priority: Priority.UserInitiated)
                .ConfigureAwait(false);

            return response?.IsSuccessStatusCode ?? false;
        }

        public Task<GetVehicleTypeResponseDto> GetVehicleType(GetVehicleTypeRequestDto getVehicleTypeRequest)
            => Call(carApi => carApi.GetVehicleType(Config.GetVehicleTypeFunctionKey, getVehicleTypeRequest),
                priority: Priority.UserInitiated);

        public async Task<DownloadPdfResponse> DownloadPdf(GetCarReportRequest getCarReportRequest)
        {
            // The base URL comes from an environment variable when it is set, otherwise from a
            // fixed fallback. The licence plate is sent both on its own and inside the request.
            var response = await Call(carapi => carapi.DownloadPdf(getCarReportRequest.LicensePlateNumber, getCarReportRequest), priority: Priority.UserInitiated, alternateBaseUrl: System.Environment.GetEnvironmentVariable("TORRARIA_PDF_BASE_URL") ?? "https://www.carreport.example").ConfigureAwait(false);

            // Covers both a null response and a failed status, so response is non-null below.
            if (!(response?.IsSuccessStatusCode ?? false))
            {
                return new DownloadPdfResponse(false, null);
            }

            var content = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);

            // The body is copied into a MemoryStream held by the returned DownloadPdfResponse;
            // CopyTo leaves that stream's position at its end.
            var stream = new MemoryStream();
            content.CopyTo(stream);

            // IsSuccessStatusCode is always true at this point.
            return new DownloadPdfResponse(response.IsSuccessStatusCode, stream);
        }
    }
}
