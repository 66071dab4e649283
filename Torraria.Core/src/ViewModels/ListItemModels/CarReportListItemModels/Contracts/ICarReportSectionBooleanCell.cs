namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    /// <summary>
    /// Yes/no cell; Text holds the localized answer.
    /// </summary>
    public interface ICarReportSectionBooleanCell : ICarReportSectionTextCell
    {
    }
}
