/*
 * Copies a report section's display fields into read-only properties and holds a settable Position
 * that drives two derived binding values, PositionText and IsIncludedSection.
 */
using Torraria.Core.ViewModels.ListItemModels.CustomReportListItemModels.Contracts;
using Torraria.Domain.Models.CustomReportConfigurations;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.CustomReportListItemModels
{
    internal class CustomReportSectionListItemModel : CustomReportListItemModel, ICustomReportSectionListItemModel
    {
        /// <summary>
        /// The section's fields are read once here, so later changes to that CustomReportSection
        /// object do not reach these properties.
        /// </summary>
        public CustomReportSectionListItemModel(
            CustomReportSection customReportSection,
            IMvxAsyncCommand changePositionCommand)
        {
            SectionType = customReportSection.SectionType;
            Title = customReportSection.Title;
            SubTitle = customReportSection.SubTitle;
            Description = customReportSection.Description;
            IsNew = customReportSection.IsNew;
            IsPremium = customReportSection.IsPremium;
            Position = customReportSection.Position;
            ChangePositionCommand = changePositionCommand;
        }

        public Dto.CarReports.ReportSectionType SectionType { get; }

        public string Title { get; }

        public string SubTitle { get; }

        public string Description { get; }

        public bool IsNew { get; }

        public bool IsPremium { get; }

        IMvxAsyncCommand _changePositionCommand;
        public IMvxAsyncCommand ChangePositionCommand
        {
            get => _changePositionCommand;
            set
            {
                if (Equals(_changePositionCommand, value))
                    return;

                _changePositionCommand = value;
                RaisePropertyChanged(() => ChangePositionCommand);
            }
        }

        /// <summary>
        /// Setting Position also raises changes for PositionText and IsIncludedSection because both
        /// are computed from it; without those calls, bound views would keep showing the old
        /// values.
        /// </summary>
        int _position;
        public int Position
        {
            get => _position;
            set
            {
                if (_position == value)
                    return;

                _position = value;
                RaisePropertyChanged(() => Position);
                RaisePropertyChanged(() => PositionText);
                RaisePropertyChanged(() => IsIncludedSection);
            }
        }

        /// <summary>
        /// A negative Position shows the Remove label; otherwise the value is shown 1-based, so
        /// Position 0 reads "1" and Position 4 reads "5".
        /// </summary>
        public string PositionText => Position < 0 ? Localization.Translations.AppResources.Remove : (Position + 1).ToString();

        /// <summary>
        /// A section counts as included for any Position of 0 or more, and -1 or lower means it is
        /// left out.
        /// </summary>
        public bool IsIncludedSection => Position > -1;
    }
}
