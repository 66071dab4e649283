/*
 * Holds only the license plate number of a subscribed vehicle.
 */
namespace Torraria.Domain.Models.Notifications
{
    public class VehicleSubscription
    {
        public string LicensePlateNumber { get; set; }
    }
}
