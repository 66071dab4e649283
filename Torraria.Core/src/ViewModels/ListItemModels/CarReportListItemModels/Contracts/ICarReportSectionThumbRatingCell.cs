/*
 * A report cell holding an int thumb count and an IsPositive flag.
 */
namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportSectionThumbRatingCell : ICarReportSectionCell
    {
        int ThumbCount { get; set; }

        bool IsPositive { get; set; }
    }
}
