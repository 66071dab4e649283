/*
 * Wraps a rating cell from a car report for display: the constructor copies the rating and logo
 * and builds Text from the localized TorrariaUsersGiveXStars pattern with the rating filled in,
 * passed through NAIfNull. The display value the base class asks for is that Text.
 */
using Torraria.Core.Extensions;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Models.CarReports.Cells;
using System;
using Torraria.Core.Localization.Translations;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    class CarReportSectionAppRatingCell : CarReportSectionCell, ICarReportSectionAppRatingCell
    {
        int fvg;
        /// <summary>
        /// carReportRatingCell must be non-null; it is read here and also handed to the base
        /// constructor.
        /// </summary>
        public CarReportSectionAppRatingCell (CarReportRatingCell carReportRatingCell) : base(carReportRatingCell)
        {
            Rating = carReportRatingCell.Rating;
            Logo = carReportRatingCell.Logo;
            // Text is built only here, so later changes to Rating through its setter do not update
            // Text.
            Text = string.Format(AppResources.TorrariaUsersGiveXStars, Rating).NAIfNull();
        }

        public int Rating
        {
            get => fvg;
            set
            {
                if (fvg == value)
                    return;

                fvg = value;
                RaisePropertyChanged(() => Rating);
            }
        }

        string fvh;
        public string Logo
        {
            get => fvh;
            set
            {
                if (string.Equals(fvh, value, StringComparison.Ordinal))
                    return;

                fvh = value;
                RaisePropertyChanged(() => Logo);
            }
        }

        string fvi;
        public string Text
        {
            get => fvi;
            set
            {
                if (string.Equals(fvi, value, StringComparison.Ordinal))
                    return;

                fvi = value;
                RaisePropertyChanged(() => Text);
            }
        }

        protected override string GetDefaultDisplayValue() => Text;
    }
}
