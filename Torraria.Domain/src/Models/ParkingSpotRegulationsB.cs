/*
 * One regulation of a parking point, with its area manager, description, type, area, start date
 * and an hourly price.
 */
namespace Torraria.Domain.Models
{
    public class ParkingSpotRegulationsB
    {
        /// <summary>
        /// Nullable, unlike the other ids, so a regulation may have no id.
        /// </summary>
        public int? Id { get; set; }

        public int ParkingPointId { get; set; }

        public int AreaManagerId { get; set; }

        public string RegulationDesc { get; set; }

        public string RegulationType { get; set; }

        public string RegulationIdArea { get; set; }

        public string StartDateAreaRegulation { get; set; }

        public int PricePerOneHour { get; set; }
    }
}
