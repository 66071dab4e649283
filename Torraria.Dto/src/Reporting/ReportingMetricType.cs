/*
 * Reporting metric kinds: single values for past periods use 1 to 4, and per-day series start at
 * 20 and 30.
 */
namespace Torraria.Dto.Reporting
{
    public enum ReportingMetricType
    {
        Default = 0,
        YesterdaySingleValue = 1,
        LastWeekSingleValue = 2,
        LastMonthSingleValue = 3,
        TwoMonthsAgoSingleValue = 4,
        MonthToDatePerDay = 20,
        MonthOnMonthPerDay = 21,
        YearOnYearCurrentMonthPerDay = 30,
    }
}
