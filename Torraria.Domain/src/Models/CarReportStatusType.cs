/*
 * Purchased, Saved and NotSaved alias Premium, Mycar and Free, so ToString may return either name.
 */
namespace Torraria.Domain.Models
{
    public enum CarReportStatusType
    {
        Free = 0,
        Mycar = 1,
        Premium = 2,
        Purchased = Premium,
        Saved = Mycar,
        NotSaved = Free,
        Fault = 3,
        Last = 4,
        PendingFault = 5,
    }
}
