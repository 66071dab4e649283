namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    /// <summary>
    /// Product button cell shown with a label and an icon beside the button.
    /// </summary>
    public interface ICarReportSectionProductButtonWithLabelCell : ICarReportSectionProductButtonCell
    {
    }
}
