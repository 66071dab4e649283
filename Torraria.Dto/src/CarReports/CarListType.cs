/*
 * Car list kinds; SpottedHistory aliases History, so both are 0 and cannot be told apart.
 */
namespace Torraria.Dto.CarReports
{
    public enum CarListType
    {
        History,
        Premium,
        Custom,
        SpottedHistory = History
    }
}
