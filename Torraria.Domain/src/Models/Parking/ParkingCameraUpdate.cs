/*
 * Target position, zoom level and animation choice for moving the parking map camera.
 */
namespace Torraria.Domain.Models.Parking
{
    public class ParkingCameraUpdate
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public int ZoomLevel { get; set; }
        public bool Animate { get; set; }

        /// <summary>
        /// Animation stays off unless the caller passes true.
        /// </summary>
        public ParkingCameraUpdate(double latitude, double longitude, int zoomLevel, bool animate = false)
        {
            Latitude = latitude;
            Longitude = longitude;
            ZoomLevel = zoomLevel;
            Animate = animate;
        }
    }
}
