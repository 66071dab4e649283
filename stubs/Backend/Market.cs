// Stand-in for the app's backend and its other servers (see Program.cs): Automarkt adverts from
// data/adverts.json and parking spots from data/spots.json.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Torraria.Dto.Advertisements;
using Torraria.Dto.Automarkt;
using Torraria.Dto.Parking.UluDtos;

namespace Torraria.Backend
{
    sealed class Listing
    {
        public Supplier Supplier;
        [JsonProperty("external_link")] public string ExternalLink;
        [JsonProperty("seller_logo_url")] public string SellerLogoUrl;
        public AutomarktAdvertisementDto Advert;

        public AutomarktAdvertisementSummaryDto Summary() => new()
        {
            Id = Advert.Id, Brand = Advert.Make, Model = Advert.Model, ConstructionYear = Advert.ConstructionYear, VehicleId = Advert.VehicleId, Edition = Advert.Edition,
            Price = Advert.ShowroomPrice, ExternalLink = ExternalLink, ThumbnailUrl = Advert.PhotoUrls?.FirstOrDefault(), OdometerReading = Advert.OdometerReading,
            LicensePlateNumber = Advert.LicensePlateNumber, Supplier = Supplier, DateCreated = Advert.DateInAdvertisement, FuelType = Advert.Fuel, GearingType = Advert.Gearing,
            SellerName = Advert.Name, SellerAddress = string.Join(", ", new[] { Advert.Address, Advert.PostCode, Advert.Location }.Where(s => !string.IsNullOrEmpty(s))), SellerLogoUrl = SellerLogoUrl
        };
    }

    static class Market
    {
        public const int PageSize = 10;
        public static readonly List<Listing> Adverts = Data.Load<List<Listing>>("adverts.json");
        public static readonly List<UluParkingSpotDto> Spots = Data.Load<List<UluParkingSpotDto>>("spots.json");

        static bool In(string[] wanted, string value) => wanted == null || wanted.Length == 0 || wanted.Any(w => string.Equals(w, value, StringComparison.OrdinalIgnoreCase));
        static bool Between(int? value, int? min, int? max) => (min == null || value >= min) && (max == null || value <= max);

        public static List<Listing> Filter(AutomarktAdvertisementsFilterDto f) => Adverts.Where(a => f == null ||
            (string.IsNullOrEmpty(f.Brand) || string.Equals(f.Brand, a.Advert.Make, StringComparison.OrdinalIgnoreCase)) &&
            (string.IsNullOrEmpty(f.Model) || string.Equals(f.Model, a.Advert.Model, StringComparison.OrdinalIgnoreCase)) &&
            (string.IsNullOrEmpty(f.LicensePlateNumber) || Plates.Normalize(f.LicensePlateNumber) == a.Advert.LicensePlateNumber) &&
            In(f.FuelTypes, a.Advert.Fuel) && In(f.Colors, a.Advert.Color) && In(f.Transmissions, a.Advert.Gearing) &&
            Between(a.Advert.ShowroomPrice, f.MinPrice, f.MaxPrice) && Between(a.Advert.ConstructionYear, f.MinConstructionYear, f.MaxConstructionYear) &&
            Between(a.Advert.OdometerReading, f.MinKilometers, f.MaxKilometers)).ToList();

        public static IEnumerable<Listing> Sort(IEnumerable<Listing> adverts, string order) => order switch
        {
            "PriceAsc" => adverts.OrderBy(a => a.Advert.ShowroomPrice),
            "PriceDesc" => adverts.OrderByDescending(a => a.Advert.ShowroomPrice),
            "ConstructionYearAsc" => adverts.OrderBy(a => a.Advert.ConstructionYear),
            "ConstructionYearDesc" => adverts.OrderByDescending(a => a.Advert.ConstructionYear),
            "OdometerAsc" => adverts.OrderBy(a => a.Advert.OdometerReading),
            "OdometerDesc" => adverts.OrderByDescending(a => a.Advert.OdometerReading),
            "DateAsc" => adverts.OrderBy(a => a.Advert.DateInAdvertisement),
            _ => adverts.OrderByDescending(a => a.Advert.DateInAdvertisement)
        };

        public static Listing Find(string id) => Adverts.FirstOrDefault(a => a.Advert.Id.ToString() == id || a.Advert.VehicleId == id);

        /// <summary>Great-circle distance in metres.</summary>
        public static double Distance(double lat1, double lon1, double lat2, double lon2)
        {
            double Rad(double d) => d * Math.PI / 180;
            var a = Math.Pow(Math.Sin(Rad(lat2 - lat1) / 2), 2) + Math.Cos(Rad(lat1)) * Math.Cos(Rad(lat2)) * Math.Pow(Math.Sin(Rad(lon2 - lon1) / 2), 2);
            return 6371000 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        /// <summary>Spots within the radius (metres; none given: all), nearest first, with their distance filled.</summary>
        public static List<UluParkingSpotDto> Near(double lat, double lon, int radius) => Spots
            .Select(s => { var copy = JsonConvert.DeserializeObject<UluParkingSpotDto>(JsonConvert.SerializeObject(s)); copy.DistanceFromVehicle = Math.Round(Distance(lat, lon, Lat(s), Lon(s))); return copy; })
            .Where(s => radius <= 0 || s.DistanceFromVehicle <= radius).OrderBy(s => s.DistanceFromVehicle).ToList();

        /// <summary>Spots whose address or area matches every word of the query, or whose selling point (pole) number starts with it.</summary>
        public static List<UluParkingSpotDto> Search(string query)
        {
            var words = (query ?? "").Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            return Spots.Where(s => words.Length > 0 && (words.All(w => (s.Location + " " + s.Area?.AreaDesc).Contains(w, StringComparison.OrdinalIgnoreCase))
                                                         || words.Length == 1 && words[0].All(char.IsDigit) && s.SellingPointId.ToString().StartsWith(words[0]))).ToList();
        }

        public static double Lat(UluParkingSpotDto s) => double.Parse(s.Latitude, CultureInfo.InvariantCulture);
        public static double Lon(UluParkingSpotDto s) => double.Parse(s.Longitude, CultureInfo.InvariantCulture);
    }
}
