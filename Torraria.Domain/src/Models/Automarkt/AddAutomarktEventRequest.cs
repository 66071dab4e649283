/*
 * Event record for a vehicle whose constructor sets the vehicle id, plate number, event code and a
 * parameters string; the getter-only properties cannot be reassigned afterwards.
 */
namespace Torraria.Domain.Models.Automarkt
{
    public class AddAutomarktEventRequest
    {
        public AddAutomarktEventRequest(string vehicleId, string licensePlateNumber, string eventCode, string parameters)
        {
            VehicleId = vehicleId;
            LicensePlateNumber = licensePlateNumber;
            EventCode = eventCode;
            Parameters = parameters;
        }

        public string VehicleId { get; }

        public string LicensePlateNumber { get; }

        public string EventCode { get; }

        public string Parameters { get; }
    }
}
