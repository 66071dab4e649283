/*
 * Builds the display text for a domain boolean cell: the constructor picks the localized Yes or
 * No, runs it through HiddenText, and the stored Text then serves as the base class's default
 * display value.
 */
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Models.CarReports.Cells;
using MvvmCross.Localization;
using System;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    /// <summary>
    /// Yes/no cell where a null value shows as No.
    /// </summary>
    class CarReportSectionBooleanCell : CarReportSectionCell, ICarReportSectionBooleanCell
    {
        public CarReportSectionBooleanCell(CarReportBooleanCell carReportBooleanCell) : base(carReportBooleanCell)
        {
            // Only a value that is present and true gives Yes; false falls to No just as null
            // does.
            Text = carReportBooleanCell.Value.HasValue && carReportBooleanCell.Value.Value ? AppResources.Yes : AppResources.No;
            // HiddenText applies ContentLocked to the localized Yes/No text.
            Text = Text.HiddenText(ContentLocked);
        }

        string fvk;
        public string Text
        {
            get => fvk;
            set
            {
                // Ordinal comparison skips the notification when the text is unchanged, for
                // instance if HiddenText returns the same string.
                if (string.Equals(fvk, value, StringComparison.Ordinal))
                    return;

                fvk = value;
                RaisePropertyChanged(() => Text);
            }
        }

        /// <summary>
        /// Reads Text at call time, so a later assignment to Text also changes the display value.
        /// </summary>
        protected override string GetDefaultDisplayValue() => Text;
    }
}
