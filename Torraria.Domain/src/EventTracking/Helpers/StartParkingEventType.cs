/*
 * Stages of a start-parking attempt; the lowercase member names appear verbatim in tracking ids.
 */
namespace Torraria.Domain.EventTracking.Helpers
{
    public enum StartParkingEventType
    {
        cancelled,
        click,
        failed,
        succeeded
    }
}
