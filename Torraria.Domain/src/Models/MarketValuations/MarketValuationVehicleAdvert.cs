namespace Torraria.Domain.Models.MarketValuations
{
    //! Market valuation vehcile containing advertisement details
    public class MarketValuationVehicleAdvert
    {
        //! The Url of the image of the vehicle for the valuation
        public string VehicleImageUrl { get; set; }

        //! "Is valid LicensePlateNumber?"
        public bool HasLicensePlateNumber { get; set; }

        //! The make of the vehicle for the valuation
        public string Make { get; set; }

        //! The model of the vehicle for the valuation
        public string Model { get; set; }

        //! "Has valid Value?"
        public bool HasValue { get; set; }

        //! "Has valid year of construction?"
        public bool HasYearConstruction { get; set; }

        //! The mileage of the vehicle for the valuation
        public bool HasKilometers { get; set; }

        //! The Url of the advertisement of the vehicle for the valuation
        public bool HasAdvertisementUrl { get; set; }

        //! The imported of the vehicle for the valuation
        public bool HasImported { get; set; }

        //! Is temporarily in stock
        public bool HasDaysInStock { get; set; }

        //! The company image url of the vehicle for the valuation
        public bool HasCompanyImageUrl { get; set; }
    }
}
