/*
 * Car report section kinds as uint, numbered 0 to 9; Standard is 0, the default.
 */
namespace Torraria.Dto.CarReports
{
    public enum CarReportSectionType : uint
    {
        Standard = 0,
        Advertisement = 1,
        BuyPremium = 2,
        TorrariaBanner = 3,
        NoImage = 4,
        Normal = 5,
        Danger = 6,
        Warning = 7,
        Water = 8,
        Heating = 9
    }
}
