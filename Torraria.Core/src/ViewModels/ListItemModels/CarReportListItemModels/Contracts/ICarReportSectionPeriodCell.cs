namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    /// <summary>
    /// Date range cell; Text holds the formatted period.
    /// </summary>
    public interface ICarReportSectionPeriodCell : ICarReportSectionTextCell
    {
    }
}
