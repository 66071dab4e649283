namespace Torraria.Domain.Models.MarketValuations
{
    /// <summary>
    /// Inputs for valuing one car; each option is a tri-state selection, not a plain bool.
    /// </summary>
    public class MarketValuationRequest
    {
        public MarketValuationRequest(string licensePlateNumber)
        {
            // The plate is fixed at construction; mileage and options can be set afterwards.
            LicensePlateNumber = licensePlateNumber;
        }

        //! The license plate number of the car for the valuation
        public string LicensePlateNumber { get; }

        //! The mileage of the car for the valuation
        public int? Mileage { get; set; }

        //! The Air conditioning bool
        public MarketValuationRequestOptionSelection AirConditioningSelection { get; set; }

        //! The alloywheels bool
        public MarketValuationRequestOptionSelection AlloyWheelsSelection { get; set; }

        //! The navigation bool
        public MarketValuationRequestOptionSelection NavigationSelection { get; set; }

        //! The leather Upholstery bool
        public MarketValuationRequestOptionSelection LeatherUpholsterySelection { get; set; }

        //! The xenon head lights bool
        public MarketValuationRequestOptionSelection XenonHeadLightsSelection { get; set; }

        //! The panorama roof bool
        public MarketValuationRequestOptionSelection PanoramaRoofSelection { get; set; }

        //! The margin car bool
        public MarketValuationRequestOptionSelection MarginCarSelection { get; set; }

        //! The nap bool
        public MarketValuationRequestOptionSelection NapSelection { get; set; }

        //! The maintenance booklet bool
        public MarketValuationRequestOptionSelection MaintenanceBookletSelection { get; set; }

        //! The damaged vehicle bool
        public MarketValuationRequestOptionSelection DamagedVehicleSelection { get; set; }

        //! The alarm bool
        public MarketValuationRequestOptionSelection AlarmSelection { get; set; }

        //! The seat height adjustable bool
        public MarketValuationRequestOptionSelection SeatHeightAdjustableSelection { get; set; }

        //! The central door lock bool
        public MarketValuationRequestOptionSelection CentralDoorLockSelection { get; set; }

        //! The climate control bool
        public MarketValuationRequestOptionSelection ClimateControlSelection { get; set; }

        //! The cruise control bool
        public MarketValuationRequestOptionSelection CruiseControlSelection { get; set; }

        //! The leather steering wheel bool
        public MarketValuationRequestOptionSelection LeatherSteeringWheelSelection { get; set; }

        //! The parking sensors bool
        public MarketValuationRequestOptionSelection ParkingSensorsSelection { get; set; }

        //! The head seat bool
        public MarketValuationRequestOptionSelection HeatedSeatSelection { get; set; }

        //! The tow bar bool
        public MarketValuationRequestOptionSelection TowBarSelection { get; set; }
    }
}
