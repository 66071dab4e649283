/*
 * Declares a parking store that mixes synchronous set, get and remove calls on local values with
 * asynchronous GetOrFetch calls, which take refresh and failSilently flags that both default to
 * false. The Try getters return plain values (ParkingSummary, string, int, bool) rather than a
 * success flag, so the signature alone does not show whether a value was present.
 */
using Torraria.Domain.Models.Parking;
using Torraria.Dto.Payments;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.Caching.Contracts
{
    public interface IParkingCache
    {
        void UpdateParkingMandatePaymentStatus(PaymentStatus paymentStatus);

        void SetParkingSummary(ParkingSummary parkingSummary);

        void RemoveParkingSummary();

        ParkingSummary TryGetParkingSummary();

        /// <summary>
        /// Returns ParkingReceipt items, while SetParkingHistory takes ParkingPsRight items, so the
        /// two history members work on different element types.
        /// </summary>
        Task<List<ParkingReceipt>> GetOrFetchParkingHistory(bool refresh = false, bool failSilently = false);

        void SetSelectedVehicleForParkingLicensePlateNumber(string licensePlateNumber);

        string TryGetSelectedVehicleForParkingLicensePlateNumber();

        void RemoveVehicleForParkingLicensePlateNumber();

        /// <summary>
        /// Synchronous check, available without awaiting GetOrFetchParkingMandatePaymentStatus.
        /// </summary>
        bool HasParkingMandatePaymentStatus();

        Task<PaymentStatus> GetOrFetchParkingMandatePaymentStatus(bool refresh = false, bool failSilently = false);

        Task<ParkingSummary> GetOrFetchActiveParking(bool refresh = false, bool failSilently = false);

        Task AddReceiptToParkingHistory(ParkingReceipt parkingReceipt);

        void SetParkingHistory(List<ParkingPsRight> parkingHistory);

        void RemoveParkingHistoryCache();

        Task<bool> GetOrFetchHasUluAccount(bool refresh = false, bool failSilently = false);

        void RemoveHasUluAccountCache();

        void SetParkingReminderNotificationsInterval(int intervalInMinutes);

        int TryGetParkingReminderNotificationsInterval();

        void SetEnableParkingReminderNotifications(bool enableParkingNotifications);

        bool TryGetEnableParkingReminderNotifications();

        /// <summary>
        /// Uses the domain ParkingPromotionGetResponse, written with its namespace;
        /// SetParkingPromotionAlertAsSeen takes the same type.
        /// </summary>
        Task<Domain.Models.Parking.ParkingPromotionGetResponse> GetOrFetchParkingPromotion();

        void SetParkingPromotionAlertAsSeen(Domain.Models.Parking.ParkingPromotionGetResponse parkingPromotionResponse);
    }
}
