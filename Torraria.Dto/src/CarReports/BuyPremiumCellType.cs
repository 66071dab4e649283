/*
 * Premium-purchase cells of a car report, stored as uint; the numbers are explicit, unordered and
 * gapped, so each must stay fixed.
 */
namespace Torraria.Dto.CarReports
{
    public enum BuyPremiumCellType : uint
    {
        AdvertisementInfo = 1,
        ApkCommonRepairs = 2,
        ApkFailures = 3,
        MelroriaLeaseMaintenance = 4,
        Wok = 230,
        LastOdometerReadingInfo = 121,
        OdometerReadings = 151,
        MaintenanceHistory = 131,
        Tco = 191,
        TheftRating = 192,
        Statistics = 181,
        OptionsAndAccessoires = 152,
        ElectricInfo = 61,
        ExactValue = 62,
        CallBack = 31
    }
}
