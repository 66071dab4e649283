/*
 * A report cell with one settable Text string.
 */
namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportSectionTextCell : ICarReportSectionCell
    {
        string Text { get; set; }
    }
}
