/*
 * Holds the full detail record of one Automarkt advertisement, deserialized from snake_case JSON.
 * It covers vehicle identity, seller and location contact data, advertisement dates,
 * specification, prices, status flags, and lists of photos, options and features. Almost every
 * value is nullable, so a key missing from the JSON yields null rather than a default such as zero
 * or false, and callers must check before using it. The class is sealed, and C# names are tied to
 * wire keys only through JsonProperty, so a property's name and its key can differ.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Dto.Automarkt
{
    public sealed class AutomarktAdvertisementDto
    {
        /// <summary>
        /// Id is a Guid, so the JSON value must parse as one or deserialization fails.
        /// </summary>
        [JsonProperty("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// VehicleId is kept as a string, separate from the Guid Id.
        /// </summary>
        [JsonProperty("vehicle_id")]
        public string VehicleId { get; set; }

        [JsonProperty("license_plate_number")]
        public string LicensePlateNumber { get; set; }

        [JsonProperty("make")]
        public string Make { get; set; }

        [JsonProperty("model")]
        public string Model { get; set; }

        /// <summary>
        /// Odometer reading is a nullable int; absent means unknown, not zero.
        /// </summary>
        [JsonProperty("odometer_reading")]
        public int? OdometerReading { get; set; }

        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("report_type")]
        public string ReportType { get; set; }

        [JsonProperty("customer")]
        public string Customer { get; set; }

        [JsonProperty("chamber_of_commerce_number")]
        public string ChamberOfCommerceNumber { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("advertising_manager")]
        public string AdvertisingManager { get; set; }

        [JsonProperty("portal_code")]
        public string PortalCode { get; set; }

        /// <summary>
        /// The three advertisement dates are independent nullable DateTime values, so any one of
        /// them can be unset while the others are filled.
        /// </summary>
        [JsonProperty("date_in_advertisement")]
        public DateTime? DateInAdvertisement { get; set; }

        [JsonProperty("date_out_advertisement")]
        public DateTime? DateOutAdvertisement { get; set; }

        [JsonProperty("date_sold")]
        public DateTime? DateSold { get; set; }

        [JsonProperty("color")]
        public string Color { get; set; }

        [JsonProperty("interior_color")]
        public string InteriorColor { get; set; }

        /// <summary>
        /// Flags such as ServiceBooklet are bool?, so the JSON can distinguish true, false and
        /// unknown.
        /// </summary>
        [JsonProperty("service_booklet")]
        public bool? ServiceBooklet { get; set; }

        [JsonProperty("edition")]
        public string Edition { get; set; }

        [JsonProperty("apk_date")]
        public DateTime? ApkDate { get; set; }

        [JsonProperty("apk_upon_delivery")]
        public bool? ApkUponDelivery { get; set; }

        [JsonProperty("fuel")]
        public string Fuel { get; set; }

        [JsonProperty("number_of_doors")]
        public int? NumberOfDoors { get; set; }

        [JsonProperty("number_of_seats")]
        public int? NumberOfSeats { get; set; }

        [JsonProperty("drive_unit")]
        public string DriveUnit { get; set; }

        [JsonProperty("gearing")]
        public string Gearing { get; set; }

        [JsonProperty("car_body_type")]
        public string CarBodyType { get; set; }

        /// <summary>
        /// Engine and weight figures are nullable ints, each left null when the JSON omits it.
        /// </summary>
        [JsonProperty("cylinder_volume")]
        public int? CylinderVolume { get; set; }

        [JsonProperty("power")]
        public int? Power { get; set; }

        [JsonProperty("mass_weight")]
        public int? MassWeight { get; set; }

        [JsonProperty("construction_year")]
        public int? ConstructionYear { get; set; }

        [JsonProperty("construction_month")]
        public int? ConstructionMonth { get; set; }

        [JsonProperty("trading_sock")]
        public bool? TradingStock { get; set; }

        /// <summary>
        /// The four prices are kept apart as nullable ints, with no currency or unit stored
        /// alongside them.
        /// </summary>
        [JsonProperty("showroom_price")]
        public int? ShowroomPrice { get; set; }

        [JsonProperty("trade_price")]
        public int? TradePrice { get; set; }

        [JsonProperty("export_price")]
        public int? ExportPrice { get; set; }

        [JsonProperty("lease_price")]
        public int? LeasePrice { get; set; }

        [JsonProperty("free_text")]
        public string FreeText { get; set; }

        [JsonProperty("nap_status")]
        public string NapStatus { get; set; }

        [JsonProperty("nap_web_logo")]
        public bool? NapWebLogo { get; set; }

        /// <summary>
        /// VideoUrl and the location URL are kept as raw strings; nothing here checks that they
        /// form valid URIs.
        /// </summary>
        [JsonProperty("video_url")]
        public string VideoUrl { get; set; }

        /// <summary>
        /// Location contact data is split over separate strings, with no combined address value.
        /// </summary>
        [JsonProperty("physical_location_name")]
        public string PhysicalLocationName { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("post_code")]
        public string PostCode { get; set; }

        [JsonProperty("location")]
        public string Location { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        [JsonProperty("telephone")]
        public string Telephone { get; set; }

        [JsonProperty("physical_location_email")]
        public string PhysicalLocationEmail { get; set; }

        [JsonProperty("physical_location_url")]
        public string PhysicalLocationUrl { get; set; }

        [JsonProperty("date_part_1")]
        public DateTime? DatePart1 { get; set; }

        [JsonProperty("date_part_2")]
        public DateTime? DatePart2 { get; set; }

        [JsonProperty("margin")]
        public bool? Margin { get; set; }

        /// <summary>
        /// RdwBpm is a nullable int like the prices and is left null when the key is missing.
        /// </summary>
        [JsonProperty("rdw_bpm")]
        public int? RdwBpm { get; set; }

        [JsonProperty("imported_vehicle")]
        public bool? ImportedVehicle { get; set; }

        [JsonProperty("showroom_price_excluding_vat")]
        public bool? ShowroomPriceExclVat { get; set; }

        [JsonProperty("lpg_g3")]
        public bool? LpgG3 { get; set; }

        [JsonProperty("vehicle_type")]
        public string VehicleType { get; set; }

        /// <summary>
        /// NumberOfCylinders is a string, unlike NumberOfDoors and NumberOfSeats, which are int?,
        /// so Newtonsoft accepts it as text or converts a JSON number to text.
        /// </summary>
        [JsonProperty("number_of_cylinders")]
        public string NumberOfCylinders { get; set; }

        /// <summary>
        /// List-valued fields are IEnumerable&lt;string&gt;. Newtonsoft fills them with a concrete
        /// list, and a missing key leaves them null rather than empty.
        /// </summary>
        [JsonProperty("accessories")]
        public IEnumerable<string> Accessories { get; set; }

        [JsonProperty("photo_urls")]
        public IEnumerable<string> PhotoUrls { get; set; }

        [JsonProperty("standard_features")]
        public IEnumerable<string> StandardFeatures { get; set; }

        [JsonProperty("warranty_labels")]
        public IEnumerable<string> WarrantyLabels { get; set; }

        [JsonProperty("versions")]
        public IEnumerable<string> Versions { get; set; }

        [JsonProperty("basic_options")]
        public IEnumerable<string> BasicOptions { get; set; }

        [JsonProperty("factory_options")]
        public IEnumerable<string> FactoryOptions { get; set; }

        [JsonProperty("factory_package")]
        public IEnumerable<string> FactoryPackage { get; set; }

        /// <summary>
        /// Title, VinNumber and the finance link and button text are plain strings that are null
        /// when absent.
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("vin_number")]
        public string VinNumber { get; set; }

        [JsonProperty("finance_url")]
        public string FinanceUrl { get; set; }

        [JsonProperty("finance_button_text")]
        public string FinanceButtonText { get; set; }
    }
}
