/*
 * Full detail record for one vehicle advertisement, carried by GetAutomarktAdvertisementResponse.
 * It is a sealed, settable property bag with no behaviour: vehicle identity, seller and physical
 * location data, prices, dates, and several string lists. Most scalar fields are nullable, so an
 * absent value stays null instead of falling back to zero or false.
 */
using System;
using System.Collections.Generic;

namespace Torraria.Domain.Models.Automarkt
{
    public sealed class AutomarktAdvertisement
    {
        /// <summary>
        /// Guid identifier of this advert, kept separate from the string VehicleId below.
        /// </summary>
        public Guid Id { get; set; }

        public string VehicleId { get; set; }
        public string LicensePlateNumber { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        /// <summary>
        /// Null when no reading is known, so a real reading of 0 stays distinguishable from a
        /// missing one.
        /// </summary>
        public int? OdometerReading { get; set; }

        public string Version { get; set; }
        public string ReportType { get; set; }
        public string Customer { get; set; }
        public string ChamberOfCommerceNumber { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string AdvertisingManager { get; set; }
        public string PortalCode { get; set; }
        /// <summary>
        /// Advert dates are nullable, so an unset date reads as null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? DateInAdvertisement { get; set; }
        public DateTime? DateOutAdvertisement { get; set; }
        public DateTime? DateSold { get; set; }
        public string Color { get; set; }
        public string InteriorColor { get; set; }
        /// <summary>
        /// Tri-state flag: null means unknown, which is distinct from false; the same holds for
        /// every bool? below.
        /// </summary>
        public bool? ServiceBooklet { get; set; }
        public string Edition { get; set; }
        public DateTime? ApkDate { get; set; }
        public bool? ApkUponDelivery { get; set; }
        public string Fuel { get; set; }
        public int? NumberOfDoors { get; set; }
        public int? NumberOfSeats { get; set; }
        public string DriveUnit { get; set; }
        public string Gearing { get; set; }
        public string CarBodyType { get; set; }
        public int? CylinderVolume { get; set; }
        public int? Power { get; set; }
        public int? MassWeight { get; set; }
        public int? ConstructionYear { get; set; }
        public int? ConstructionMonth { get; set; }
        public bool? TradingStock { get; set; }
        /// <summary>
        /// Prices are nullable whole numbers, so no fractional amounts can be held, and a missing
        /// price is null rather than 0.
        /// </summary>
        public int? ShowroomPrice { get; set; }
        public int? TradePrice { get; set; }
        public int? ExportPrice { get; set; }
        public int? LeasePrice { get; set; }
        public string FreeText { get; set; }
        public string NapStatus { get; set; }
        public bool? NapWebLogo { get; set; }
        public string VideoUrl { get; set; }
        public string PhysicalLocationName { get; set; }
        public string Address { get; set; }
        public string PostCode { get; set; }
        public string Location { get; set; }
        public string Country { get; set; }
        public string Telephone { get; set; }
        public string PhysicalLocationEmail { get; set; }
        public string PhysicalLocationUrl { get; set; }
        public DateTime? DatePart1 { get; set; }
        public DateTime? DatePart2 { get; set; }
        public bool? Margin { get; set; }
        public int? RdwBpm { get; set; }
        public bool? ImportedVehicle { get; set; }
        public bool? ShowroomPriceExclVat { get; set; }
        public bool? LpgG3 { get; set; }
        public string VehicleType { get; set; }
        /// <summary>
        /// The cylinder count is a string here, unlike the int? engine figures above.
        /// </summary>
        public string NumberOfCylinders { get; set; }
        /// <summary>
        /// None of these string lists has an initializer, so each is null unless set, and code
        /// enumerating them must handle null.
        /// </summary>
        public IEnumerable<string> Accessories { get; set; }
        public IEnumerable<string> PhotoUrls { get; set; }
        public IEnumerable<string> StandardFeatures { get; set; }
        public IEnumerable<string> WarrantyLabels { get; set; }
        public IEnumerable<string> Versions { get; set; }
        public IEnumerable<string> BasicOptions { get; set; }
        public IEnumerable<string> FactoryOptions { get; set; }
        public IEnumerable<string> FactoryPackage { get; set; }
        public string Title { get; set; }
        public string VinNumber { get; set; }
        public string FinanceUrl { get; set; }
        public string FinanceButtonText { get; set; }
    }
}
