/*
 * Flags enum giving each of eighteen vehicle options its own bit, 1 through 131072, and grouping
 * them into category masks that are bitwise ORs of their members.
 */
using System;

namespace Torraria.Domain.Models.MarketValuations
{
    [Flags]
    public enum VehicleOption
    {
        AirConditioning = 1 << 0,
        ClimateControl = 1 << 1,
        LeatherUpholstery = 1 << 2,
        LeatherSteeringWheel = 1 << 3,
        Navigation = 1 << 4,
        SeatHeightAdjustable = 1 << 5,
        HeatedSeat = 1 << 6,
        CentralDoorLock = 1 << 7,
        AlloyWheels = 1 << 8,
        PanoramaRoof = 1 << 9,
        TowBar = 1 << 10,
        XenonHeadLights = 1 << 11,
        Alarm = 1 << 12,
        CruiseControl = 1 << 13,
        ParkingSensors = 1 << 14,
        Nap = 1 << 15,
        MarginCar = 1 << 16,
        MaintenanceBooklet = 1 << 17,

        /// <summary>
        /// Covers bits 0 to 6, so its value is 127; test membership with (option &amp;
        /// ComfortAndInterior) != 0.
        /// </summary>
        ComfortAndInterior = AirConditioning | ClimateControl | LeatherUpholstery | LeatherSteeringWheel |
                             Navigation | SeatHeightAdjustable | HeatedSeat,
        Exterior = CentralDoorLock | AlloyWheels | PanoramaRoof | TowBar | XenonHeadLights,
        Safety = Alarm | CruiseControl | ParkingSensors,
        Particulars = Nap | MarginCar | MaintenanceBooklet,
        /// <summary>
        /// Comfort, Interior and Particular are aliases that share their masks' values and cannot
        /// be told apart.
        /// </summary>
        Comfort = ComfortAndInterior,
        Interior = ComfortAndInterior,
        Particular = Particulars
    }
}
