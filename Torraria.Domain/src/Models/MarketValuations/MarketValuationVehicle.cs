using System;

namespace Torraria.Domain.Models.MarketValuations
{
    //! Vehicle on sale that is compared in a market valuation
    public class MarketValuationVehicle
    {
        //! Unique id of the vehicle
        public Guid Id { get; set; }

        //! The Url of the image of the vehicle
        public string VehicleImageUrl { get; set; }

        //! The license plate number of the vehicle
        public string LicensePlateNumber { get; set; }

        //! The make of the vehicle
        public string Make { get; set; }

        //! The model of the vehicle
        public string Model { get; set; }

        //! The asking price in euros
        public int Value { get; set; }

        //! The year of construction
        public int YearConstruction { get; set; }

        //! The mileage of the vehicle
        public int Kilometers { get; set; }

        //! The Url of the advertisement
        public string AdvertisementUrl { get; set; }

        //! Is the vehicle imported
        public bool Imported { get; set; }

        //! Days the vehicle is in stock
        public int DaysInStock { get; set; }

        //! The company image url
        public string CompanyImageUrl { get; set; }
    }
}
