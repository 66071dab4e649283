/*
 * Icon keys take implicit numbers from 0 upward, so inserting a member shifts every later value.
 */
namespace Torraria.Domain.Models
{
    /// <summary>
    /// Icon keys; None is 0 and so is the default.
    /// </summary>
    public enum Icon
    {
        None,
        Car,
        CarMaintenance,
        Cogs,
        Euro,
        Heart,
        History,
        Trolley,
        Premium,
        ProfileCard,
        Odometer,
        Secure,
        Checkmark,
        RedCross,
        ArrowUpDown,
        EuroGraph,
        CarMarket,
        FavoritesDefaultIcon,
        DateRange,
        CoinStack,
        Report,
        Star,
        KmCheck,
        MarketValuation,
        ParkingHistorySections,
        Account,
        PurchaseHistory,
        Settings,
        Toll,
        TorrariaTier,
        GroupedReport,
        FlatReport,
        /// <summary>
        /// An alias, not a new key: it equals TorrariaTier, 29, and FlatReport stays the highest at
        /// 31.
        /// </summary>
        TorrariaPlus = TorrariaTier
    }
}
