/*
 * Represents a star-review cell with no report data of its own: it hands the base class a new,
 * empty CarReportAppReviewCell and shows an empty display value. StarSelectedCommand stays null
 * until assigned from outside.
 */
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Models.CarReports.Cells;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    public class CarReportSectionAppReviewCell : CarReportSectionCell, ICarReportSectionAppReviewCell
    {
        IMvxAsyncCommand<long> fvj;
        public CarReportSectionAppReviewCell() : base(new CarReportAppReviewCell())
        {
        }

        public IMvxAsyncCommand<long> StarSelectedCommand
        {
            get => fvj;
            set
            {
                if (Equals(StarSelectedCommand, value))
                    return;

                fvj = value;
                RaisePropertyChanged(() => StarSelectedCommand);
            }
        }

        protected override string GetDefaultDisplayValue() => string.Empty;
    }
}
