/*
 * A report cell with a settable title and a get-only HideTopBorderline flag.
 */
namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportSectionSubHeaderCell : ICarReportSectionCell
    {
        string Title { get; set; }

        bool HideTopBorderline { get; }
    }
}
