/*
 * Contract for parking: finding spots by coordinates, a Location, the device location or defaults,
 * starting and stopping a parking session, managing a payment mandate, and reading history,
 * receipts, promotions and configuration. The async members return fetched results. The
 * synchronous members set, read or remove locally kept values such as the parking summary, the
 * selected vehicle and the reminder settings. Implementers also supply InitializeData through
 * IUserDataCommandListener.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Domain.Configurations;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarReports;
using Torraria.Domain.Models.Parking;
using Torraria.Dto.Payments;

namespace Torraria.Services.Services.Contracts
{
    public interface IParkingService : IUserDataCommandListener
    {
        Task<List<ParkingReceipt>> GetParkingHistory(bool refresh = false, bool failSilently = false);

        /// <summary>
        /// searchRadius defaults to 0 when a caller omits it; how 0 is treated is left to the
        /// implementation.
        /// </summary>
        Task<List<ParkingSpot>> GetParkingSpots(double latitude, double longitude, int searchRadius = 0);

        /// <summary>
        /// Overload that takes a Location instead of separate latitude and longitude values.
        /// </summary>
        Task<List<ParkingSpot>> GetParkingSpots(Location location);

        Task<List<ParkingSpot>> GetDeviceLocationParkingSpots();

        Task<List<ParkingSpot>> GetDefaultParkingSpots();

        Task<ParkingSpot> GetParkingSpot(double latitude, double longitude);

        Task<string> CreatePaymentMandateUrl();

        Task<bool> CancelPaymentMandate();

        Task<StopParkingResultStatus> StopCurrentParking();

        Task<CreateParkingResponse> CreateParking();

        /// <summary>
        /// Synchronous and returns nothing, so the new status is applied without waiting for any
        /// result.
        /// </summary>
        void UpdatePaymentMandateStatus(PaymentStatus paymentStatus);

        /// <summary>
        /// Set, TryGet and Remove calls on the parking summary, selected vehicle and reminder
        /// settings work in pairs: a TryGet only returns what an earlier Set stored.
        /// </summary>
        void CreateAndCacheParkingSummary(string vehicleForParkingLicensePlateNumber, ParkingSpot parkingSpot);

        void RemoveParkingSummaryCache();

        ParkingSummary TryGetParkingSummary();

        Task<int> GetParkingHistoryCount();

        void SetSelectedVehicleForParkingCache(string licensePlateNumber);

        string TryGetSelectedVehicleForParking();

        void RemoveSelectedVehicleForParkingCache();

        /// <summary>
        /// Both flags default to false, matching the other GetOrFetch members.
        /// </summary>
        Task<bool> GetOrFetchParkingMandatePaymentStatus(bool refresh = false, bool failSilently = false);

        Task GetParkingData(bool failSilently = false);

        Task<ParkingSummary> GetOrFetchActiveParking(bool refresh = false, bool failSilently = false);

        /// <summary>
        /// Synchronous companion to the mandate-status fetch, so callers can check without
        /// awaiting.
        /// </summary>
        bool HasCachedParkingMandatePaymentStatus();

        Task<bool> HasTorrariaAccount();

        Task<ParkingReceipt> GetLastParkingReceipt();

        Task<bool> GetOrFetchHasUluAccount(bool refresh = false, bool failSilently = false);

        Task<List<ParkingSearchPrediction>> GetSearchPredictions(string address);

        /// <summary>
        /// The interval is a whole number of minutes.
        /// </summary>
        void SetParkingReminderNotificationsInterval(int intervalInMinutes);

        int TryGetParkingReminderNotificationsInterval();

        void SetEnableParkingReminderNotifications(bool enableParkingNotifications);

        bool TryGetEnableParkingReminderNotifications();

        Task<IList<Car>> GetParkingVehicleOptions();

        Task<ParkingPromotionGetResponse> GetParkingPromotionResponse();

        void SetParkingPromotionAlertAsSeen(ParkingPromotionGetResponse parkingPromotionResponse);

        Task<ParkingConfig> GetParkingConfig();
    }
}
