/*
 * A report cell that carries an int rating, a logo string and a text string.
 */
namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportSectionAppRatingCell : ICarReportSectionCell
    {
        int Rating { get; set; }

        string Logo { get; set; }

        string Text { get; set; }
    }
}
