/*
 * Supplies the current date, time and weekday behind an interface.
 */
using System;

namespace Torraria.Services.Features.Common.Services
{
    public interface IDateTimeService
    {
        DateTime GetDateTimeNow();
        DayOfWeek GetDayOfWeekNow();
    }
}
