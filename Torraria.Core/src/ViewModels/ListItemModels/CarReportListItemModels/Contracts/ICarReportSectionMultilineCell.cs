/*
 * A report cell with a single settable Text string.
 */
namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportSectionMultilineCell : ICarReportSectionCell
    {
        string Text { get; set; }
    }
}
