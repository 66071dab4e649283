/*
 * Builds a fixed app-review section for a car report. It wraps one review cell, which serves as
 * both the preview and the only section cell. The section has a localized title and subtitle, and
 * it can't be expanded, pre-expanded or edited.
 */
using Torraria.Domain.Models.CarReports;
using Torraria.Dto.CarReports;
using System.Collections.Generic;
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    public class CarReportAppReviewSection : CarReportExpandableSection
    {
        public CarReportAppReviewSection(CarReportSectionAppReviewCell carReportAppReviewCell) : base(new CarReportSection
        {
            PositionInReport = 25,
            SectionType = CarReportSectionType.NoImage,
            Title = AppResources.AreYouHappyWithTorraria,
            SubTitle = AppResources.IndicateBelowWhatYouThinkOfTheApp
        })
        {
            IsExpandable = false;
            CarReportPreviewCell = carReportAppReviewCell;
            // A new single-item list holds the same cell instance that is assigned as the preview.
            SectionCells = new List<ICarReportSectionCell>
            {
                carReportAppReviewCell
            };
            IsEditable = false;
            PreExpand = false;
        }
    }
}
