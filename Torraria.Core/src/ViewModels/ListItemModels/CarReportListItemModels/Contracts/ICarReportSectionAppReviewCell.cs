/*
 * A report cell whose star selection is an async command that takes a long parameter.
 */
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportSectionAppReviewCell : ICarReportSectionCell
    {
        IMvxAsyncCommand<long> StarSelectedCommand { get; set; }
    }
}
