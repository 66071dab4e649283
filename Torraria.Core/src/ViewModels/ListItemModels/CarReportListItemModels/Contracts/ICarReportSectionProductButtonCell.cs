/*
 * A report cell that is also an IButtonCell. It adds a get-only product code and button text
 * pattern, plus a method that sets the button price from a double.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportSectionProductButtonCell : ICarReportSectionCell, IButtonCell
    {
        string ProductCode { get; }

        string ButtonTextPattern { get; }

        void SetButtonPrice(double price);
    }
}
