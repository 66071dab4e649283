/*
 * Icon identifiers stored as uint; None is 0 and each later member counts up by one in declaration
 * order, so Cake is 1 and Food is 43.
 */
namespace Torraria.Dto
{
    public enum TorrariaIcon : uint
    {
        None = 0,
        Cake,
        Calendar,
        Car,
        Cars,
        CarWithCheckmark,
        Checkmark,
        ColorPalette,
        Cross,
        Crosshairs,
        Emissions,
        Engine,
        Euro,
        FuelStation,
        Garage,
        Gender,
        LegoBlock,
        Netherlands,
        Owners,
        Padlock,
        PremiumBadge,
        PriceGraph,
        ShoppingCart,
        Speed,
        Taxi,
        ThumbsDown,
        ThumbsUp,
        Warning,
        Odometer,
        Secure,
        Santa,
        Wok,
        CarMarket,
        Road,
        VignetteSwitzerland,
        EnvironmentStickerGermanGreen,
        EnvironmentStickerFrenchGreen,
        Dash,
        LogicalMileage,
        IllogicalMileage,
        LicensePlateSearch,
        Kilometer,
        Torraria,
        /// <summary>
        /// Add new icons after Food, because inserting one mid-list shifts every number after it.
        /// </summary>
        Food
    }
}
