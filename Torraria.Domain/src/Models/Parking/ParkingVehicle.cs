/*
 * A vehicle known to parking, with an id, license plate and odometer reading.
 */
namespace Torraria.Domain.Models.Parking
{
    public class ParkingVehicle
    {
        public int Id { get; set; }

        public string LicensePlateNumber { get; set; }

        public int Odometer { get; set; }
    }
}
