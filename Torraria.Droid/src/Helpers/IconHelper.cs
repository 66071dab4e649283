/*
 * Maps the app's two icon enums to Android drawable ids with switch expressions. GetTorrariaIcon
 * handles TorrariaIcon and GetIcon handles Icon. Each arm returns a resource id from the generated
 * Resource class, and the discard arm returns 0 for anything not listed. Several drawables appear
 * in both maps: car, euro, checkmark, odometer, secure and car market. The two enums therefore
 * stay separate while sharing those images.
 */
using Torraria.Domain.Models;
using Torraria.Dto;

namespace Torraria.Droid.Helpers
{
    /// <summary>
    /// Drawable ids of the app's icons; None, and any value without an icon, gives 0 (no image).
    /// </summary>
    public static class IconHelper
    {
        /// <summary>
        /// Unlisted values fall to the discard arm, so a member added to TorrariaIcon without an
        /// arm, or a cast such as (TorrariaIcon)999, gives 0 with no exception. Some drawable names
        /// differ from the enum member: Padlock gives ic_lock, Euro gives ic_currency_euro, and
        /// ThumbsDown and ThumbsUp give ic_thumb_down and ic_thumb_up. Cross gives ic_cross, which
        /// is not the ic_red_cross that Icon.RedCross uses in GetIcon.
        /// </summary>
        public static int GetTorrariaIcon(TorrariaIcon icon) => icon switch
        {
            TorrariaIcon.Cake => Resource.Drawable.ic_cake,
            TorrariaIcon.Calendar => Resource.Drawable.ic_calendar,
            TorrariaIcon.Car => Resource.Drawable.ic_car,
            TorrariaIcon.Cars => Resource.Drawable.ic_cars,
            TorrariaIcon.CarWithCheckmark => Resource.Drawable.ic_car_with_checkmark,
            TorrariaIcon.Checkmark => Resource.Drawable.ic_checkmark,
            TorrariaIcon.ColorPalette => Resource.Drawable.ic_color_palette,
            TorrariaIcon.Cross => Resource.Drawable.ic_cross,
            TorrariaIcon.Crosshairs => Resource.Drawable.ic_crosshairs,
            TorrariaIcon.Emissions => Resource.Drawable.ic_emissions,
            TorrariaIcon.Engine => Resource.Drawable.ic_engine,
            TorrariaIcon.Euro => Resource.Drawable.ic_currency_euro,
            TorrariaIcon.FuelStation => Resource.Drawable.ic_fuel_station,
            TorrariaIcon.Garage => Resource.Drawable.ic_garage,
            TorrariaIcon.Gender => Resource.Drawable.ic_gender,
            TorrariaIcon.LegoBlock => Resource.Drawable.ic_lego_block,
            TorrariaIcon.Netherlands => Resource.Drawable.ic_netherlands,
            TorrariaIcon.Owners => Resource.Drawable.ic_owners,
            TorrariaIcon.Padlock => Resource.Drawable.ic_lock,
            TorrariaIcon.PremiumBadge => Resource.Drawable.ic_premium_badge,
            TorrariaIcon.PriceGraph => Resource.Drawable.ic_price_graph,
            TorrariaIcon.ShoppingCart => Resource.Drawable.ic_shopping_cart,
            TorrariaIcon.Speed => Resource.Drawable.ic_speed,
            TorrariaIcon.Taxi => Resource.Drawable.ic_taxi,
            TorrariaIcon.ThumbsDown => Resource.Drawable.ic_thumb_down,
            TorrariaIcon.ThumbsUp => Resource.Drawable.ic_thumb_up,
            TorrariaIcon.Warning => Resource.Drawable.ic_warning,
            TorrariaIcon.Odometer => Resource.Drawable.ic_odometer,
            TorrariaIcon.Secure => Resource.Drawable.ic_secure,
            TorrariaIcon.Santa => Resource.Drawable.ic_santa,
            TorrariaIcon.Wok => Resource.Drawable.ic_wok,
            TorrariaIcon.CarMarket => Resource.Drawable.ic_car_market,
            TorrariaIcon.Road => Resource.Drawable.ic_road,
            TorrariaIcon.VignetteSwitzerland => Resource.Drawable.ic_vignette_switzerland,
            TorrariaIcon.EnvironmentStickerGermanGreen => Resource.Drawable.ic_environment_sticker_german_green,
            TorrariaIcon.EnvironmentStickerFrenchGreen => Resource.Drawable.ic_environment_sticker_french_green,
            TorrariaIcon.Dash => Resource.Drawable.ic_dash,
            TorrariaIcon.LogicalMileage => Resource.Drawable.ic_logical_mileage,
            TorrariaIcon.IllogicalMileage => Resource.Drawable.ic_illogical_mileage,
            TorrariaIcon.LicensePlateSearch => Resource.Drawable.ic_license_plate_search,
            TorrariaIcon.Kilometer => Resource.Drawable.ic_kilometer,
            TorrariaIcon.Torraria => Resource.Drawable.ic_torraria,
            TorrariaIcon.Food => Resource.Drawable.ic_food,
            _ => 0
        };

        /// <summary>
        /// Same lookup for the Icon enum: Icon.Heart gives ic_heart, and Icon.Euro shares
        /// ic_currency_euro with TorrariaIcon.Euro. The discard arm again turns any unlisted value
        /// into 0.
        /// </summary>
        public static int GetIcon(Icon icon) => icon switch
        {
            Icon.Car => Resource.Drawable.ic_car,
            Icon.CarMaintenance => Resource.Drawable.ic_car_maintenance,
            Icon.Cogs => Resource.Drawable.ic_cogs,
            Icon.Euro => Resource.Drawable.ic_currency_euro,
            Icon.Heart => Resource.Drawable.ic_heart,
            Icon.History => Resource.Drawable.ic_history,
            Icon.Trolley => Resource.Drawable.ic_trolley,
            Icon.Premium => Resource.Drawable.ic_premium,
            Icon.ProfileCard => Resource.Drawable.ic_profile_card,
            Icon.Odometer => Resource.Drawable.ic_odometer,
            Icon.Secure => Resource.Drawable.ic_secure,
            Icon.Checkmark => Resource.Drawable.ic_checkmark,
            Icon.RedCross => Resource.Drawable.ic_red_cross,
            Icon.ArrowUpDown => Resource.Drawable.ic_arrow_up_down,
            Icon.EuroGraph => Resource.Drawable.ic_euro_graph,
            Icon.CarMarket => Resource.Drawable.ic_car_market,
            Icon.FavoritesDefaultIcon => Resource.Drawable.ic_favorites_default_icon,
            Icon.DateRange => Resource.Drawable.ic_date_range,
            Icon.CoinStack => Resource.Drawable.ic_coin_stack,
            Icon.Report => Resource.Drawable.ic_report,
            Icon.Star => Resource.Drawable.ic_star,
            Icon.KmCheck => Resource.Drawable.ic_km_check,
            Icon.MarketValuation => Resource.Drawable.ic_market_valuation,
            Icon.ParkingHistorySections => Resource.Drawable.ic_parking_history_sections,
            Icon.Account => Resource.Drawable.ic_account,
            Icon.PurchaseHistory => Resource.Drawable.ic_purchase_history,
            Icon.Settings => Resource.Drawable.ic_settings,
            Icon.Toll => Resource.Drawable.ic_toll,
            Icon.TorrariaTier => Resource.Drawable.ic_torraria_tier,
            Icon.GroupedReport => Resource.Drawable.ic_grouped_report,
            Icon.FlatReport => Resource.Drawable.ic_flat_report,
            _ => 0
        };
    }
}
