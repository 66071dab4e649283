namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    /// <summary>
    /// Divider cell with no fields of its own.
    /// </summary>
    public interface ICarReportSectionBorderCell : ICarReportSectionCell
    {
    }
}
