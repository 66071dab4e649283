/*
 * Immutable holder of a vehicle id, a licence plate and an ad supplier; unlike the other types in
 * this folder, it does not derive from TrackingEvent.
 */
using Torraria.Domain.Models.Automarkt;

namespace Torraria.Services.Features.Automarkt.EventTracking
{
    public class AutomarktEvent
    {
        public AutomarktEvent(string vehicleId, string licensePlateNumber, AutomarktAdSupplier supplier)
        {
            VehicleId = vehicleId;
            LicensePlateNumber = licensePlateNumber;
            Supplier = supplier;
        }

        public string VehicleId { get; }

        public string LicensePlateNumber { get; }

        public AutomarktAdSupplier Supplier { get; }
    }
}
