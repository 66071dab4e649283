/*
 * Compact advert listing entry, as held in GetAutomarktAdvertisementsResponse.Adverts: identity,
 * headline vehicle facts, one price, a thumbnail, seller details and a supplier value.
 */
using System;

namespace Torraria.Domain.Models.Automarkt
{
    public class AutomarktAdvertisementSummary
    {
        public Guid Id { get; set; }
        public string Brand { get; set; }
        public string Model { get; set; }
        public int? ConstructionYear { get; set; }
        public string VehicleId { get; set; }
        public string Edition { get; set; }
        /// <summary>
        /// A single nullable price, unlike the four separate prices on the full advertisement
        /// record.
        /// </summary>
        public int? Price { get; set; }
        public string ExternalLink { get; set; }
        public string ThumbnailUrl { get; set; }
        public int? OdometerReading { get; set; }
        public string LicensePlateNumber { get; set; }
        public AutomarktAdSupplier Supplier { get; set; }
        /// <summary>
        /// Nullable, so an entry with no known creation date keeps null.
        /// </summary>
        public DateTime? DateCreated { get; set; }
        public string FuelType { get; set; }
        public string GearingType { get; set; }
        public string SellerName { get; set; }
        public string SellerAddress { get; set; }
        public string SellerLogoUrl { get; set; }
    }
}
