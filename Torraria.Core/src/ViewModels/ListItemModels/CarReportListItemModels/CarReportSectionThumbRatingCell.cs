/*
 * A view model for a report cell that shows a thumbs rating. The signed rating is split into a
 * thumb count, which is its absolute value, and a direction flag. The label serves as the default
 * display value.
 */
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Models.CarReports.Cells;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    internal class CarReportSectionThumbRatingCell : CarReportSectionCell, ICarReportSectionThumbRatingCell
    {
        private int _thumbCount;
        private bool _isPositive;

        public CarReportSectionThumbRatingCell(CarReportRatingCell carReportRatingCell)
            : base(carReportRatingCell)
        {
            // For example, a rating of -3 gives a ThumbCount of 3, and a rating of 2 gives 2.
            ThumbCount = carReportRatingCell.Rating >= 0 ? carReportRatingCell.Rating : carReportRatingCell.Rating * -1;
            // Zero counts as positive, so a rating of 0 gives zero thumbs with IsPositive set to
            // true.
            IsPositive = carReportRatingCell.Rating >= 0;
        }

        public int ThumbCount
        {
            get => _thumbCount;
            set
            {
                if (_thumbCount == value)
                    return;
                
                _thumbCount = value;
                RaisePropertyChanged(() => ThumbCount);
            }
        }

        public bool IsPositive
        {
            get => _isPositive;
            set
            {
                if (_isPositive == value)
                    return;
                
                _isPositive = value;
                RaisePropertyChanged(() => IsPositive);
            }
        }

        /// <summary>
        /// The display value is the label from the base cell, not the rating.
        /// </summary>
        protected override string GetDefaultDisplayValue()
        {
            return Label;
        }
    }
}
