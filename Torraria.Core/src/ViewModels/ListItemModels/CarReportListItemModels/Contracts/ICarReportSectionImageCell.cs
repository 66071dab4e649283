/*
 * A report cell holding one settable image URL string.
 */
namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportSectionImageCell : ICarReportSectionCell
    {
        string ImageUrl { get; set; }
    }
}
