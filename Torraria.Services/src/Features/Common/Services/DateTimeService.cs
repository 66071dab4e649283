/*
 * Supplies the current time in UTC, so GetDayOfWeekNow reports the UTC day, which can differ from
 * the local day near midnight.
 */
using System;

namespace Torraria.Services.Features.Common.Services
{
  internal sealed class DateTimeService : IDateTimeService
  {
    public DateTime GetDateTimeNow()
    {
      return DateTime.UtcNow;
    }

    public DayOfWeek GetDayOfWeekNow()
    {
      return GetDateTimeNow().DayOfWeek;
    }
  }
}
