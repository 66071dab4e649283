/*
 * Callback for a selected key, which passes both the key and the report cell it came from.
 */
namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportSectionMultipleTextValuesCellListener
    {
        void KeySelected(string key, ICarReportSectionCell carReportSectionCell);
    }
}
