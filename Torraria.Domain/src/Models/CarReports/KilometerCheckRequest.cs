/*
 * Input for an odometer check: plate, reading and unit, all set through the constructor.
 */
namespace Torraria.Domain.Models.CarReports
{
    public class KilometerCheckRequest
    {
        /// <summary>
        /// Unit codes for MetricUnit; the constructor stores whatever string it receives without
        /// checking it against these.
        /// </summary>
        public static readonly string MetricUnitKilometer = "k";
        public static readonly string MetricUnitMile = "m";

        public KilometerCheckRequest(string licensePlateNumber, int kilometers, string metricUnit)
        {
            LicensePlateNumber = licensePlateNumber;
            Kilometers = kilometers;
            MetricUnit = metricUnit;
        }

        public string LicensePlateNumber { get; set; }

        public int Kilometers { get; set; }

        public string MetricUnit { get; set; }
    }
}
