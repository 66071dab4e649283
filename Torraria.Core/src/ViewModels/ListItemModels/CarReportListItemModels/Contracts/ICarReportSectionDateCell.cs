namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    /// <summary>
    /// Date cell; Text holds the formatted date.
    /// </summary>
    public interface ICarReportSectionDateCell : ICarReportSectionTextCell
    {
    }
}
