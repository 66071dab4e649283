/*
 * Numbers the report section identifiers as an unsigned enum, where most members carry explicit
 * values and only the last two follow implicitly.
 */
namespace Torraria.Dto.CarReports
{
    /// <summary>
    /// Numbering has gaps (21, 23 and 24 are unused); reusing them can mix up older stored
    /// sections.
    /// </summary>
    public enum ReportSectionType : uint
    {
        QuickCheck = 0,
        History = 1,
        ValueInformation = 2,
        Automarkt = 3,
        TheftCheck = 4,
        AdvertFirst = 5,
        BasicInformation = 6,
        TechnicalData = 7,
        MaintenanceAndRepairs = 8,
        Autozine = 9,
        OptionsAndAccessories = 10,
        AdvertSecond = 11,
        Environment = 12,
        TotalCostOfOwnership = 13,
        FunFacts = 14,
        Statistics = 15,
        AdvertThird = 16,
        ForSaleBanner = 17,
        BuyPremium = 18,
        OdometerCheck = 19,
        MelroriaMaintenance = 20,
        ElectricInfo = 22,
        Banner = 25,
        SelvoRaLeadForm = 26,
        SelvoRaMailForm = 27,
        MarketValuation = 28,
        SelvoRaTcoBanner = 29,
        /// <summary>
        /// Report has no explicit value, so it takes 30 after SelvoRaTcoBanner's 29, and
        /// UserCarReport takes 31; a new member placed before them would shift both.
        /// </summary>
        Report,
        UserCarReport
    }
}
