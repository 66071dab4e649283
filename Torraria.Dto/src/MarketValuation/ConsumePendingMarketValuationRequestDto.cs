/*
 * A request body with a vehicle's license plate, its mileage and a set of optional equipment and
 * condition flags, serialized as snake_case JSON. Every field except the plate is nullable, so a
 * caller can send only the details it knows.
 */
namespace Torraria.Dto.MarketValuation
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;

    /// <summary>
    /// With SnakeCaseNamingStrategy, PascalCase names become lowercase keys joined by underscores,
    /// so LicensePlateNumber is sent as "license_plate_number" and XenonHeadLights as
    /// "xenon_head_lights".
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class ConsumePendingMarketValuationRequestDto
    {
        public string LicensePlateNumber { get; set; }

        /// <summary>
        /// The value is null when the key is missing, which is distinct from a real reading of 0.
        /// </summary>
        public int? Mileage { get; set; }

        /// <summary>
        /// A null flag means the option was not given, while false means it was given as absent.
        /// </summary>
        public bool? AirConditioning { get; set; }

        public bool? AlloyWheels { get; set; }

        public bool? Navigation { get; set; }

        public bool? LeatherUpholstery { get; set; }

        public bool? XenonHeadLights { get; set; }

        public bool? PanoramaRoof { get; set; }

        public bool? MarginCar { get; set; }

        public bool? Nap { get; set; }

        public bool? MaintenanceBooklet { get; set; }

        public bool? DamagedVehicle { get; set; }

        public bool? Alarm { get; set; }

        public bool? SeatHeightAdjustable { get; set; }

        public bool? CentralDoorLock { get; set; }

        public bool? ClimateControl { get; set; }

        public bool? CruiseControl { get; set; }

        public bool? LeatherSteeringWheel { get; set; }

        public bool? ParkingSensors { get; set; }

        public bool? HeatedSeat { get; set; }

        public bool? TowBar { get; set; }
    }
}
