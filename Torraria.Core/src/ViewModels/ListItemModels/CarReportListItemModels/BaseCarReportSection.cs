/*
 * Holds the shared, bindable state that car report section view models build on, filled either
 * from a whole report or from one domain section. Both constructors assign through the property
 * setters, so any value that differs from its default raises a notification while the object is
 * still being built, before any binding can subscribe. Sections built from a domain section get
 * their position, edit command and editability from the caller afterwards.
 */
namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    using Torraria.Core.Localization.Translations;
    using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
    using Torraria.Domain.Contracts;
    using Torraria.Domain.Models.CarReports;
    using Torraria.Dto.CarReports;
    using MvvmCross.Commands;
    using MvvmCross.ViewModels;

    /// <summary>
    /// Common state for every report section; each setter notifies only when the value actually
    /// changes.
    /// </summary>
    public abstract class BaseCarReportSection : MvxNotifyPropertyChanged, ICarReportSection
    {
        private bool isInPremiumReport;
        private bool isPremiumContent;
        private int positionInReport;
        private CarReportSectionType sectionType;
        private ReportSectionType reportSectionType;
        private IMvxAsyncCommand editSectionCommand;
        private bool isEditable;
        private IAnalyticsService analyticsService;

        /// <summary>
        /// This overload copies only the premium flag and car; type, position, analytics service
        /// and premium content keep their defaults.
        /// </summary>
        public BaseCarReportSection(CarReport carReport)
        {
            // The report's members are read directly, so a null report throws a
            // NullReferenceException here.
            IsInPremiumReport = carReport.IsPremiumReport;
            Car = carReport.Car;
        }

        /// <summary>
        /// Copies section metadata but not PositionInReport, EditSectionCommand or IsEditable,
        /// which the caller must set separately.
        /// </summary>
        public BaseCarReportSection(CarReportSection carReportSection)
        {
            // A null section throws here for the same reason, before any later property is copied.
            IsInPremiumReport = carReportSection.IsInPremiumReport;
            IsPremiumContent = carReportSection.IsPremiumContent;
            ReportSectionType = carReportSection.ReportSectionType;
            SectionType = carReportSection.SectionType;
            // The service reference is passed through as-is, so this section and its domain source
            // share one instance.
            AnalyticsService = carReportSection.AnalyticsService;
            Car = carReportSection.Car;
        }

        public bool IsInPremiumReport
        {
            get => isInPremiumReport;
            set
            {
                if (isInPremiumReport == value) return;
                isInPremiumReport = value;
                RaisePropertyChanged(() => IsInPremiumReport);
            }
        }

        public bool IsPremiumContent
        {
            get => isPremiumContent;
            set
            {
                if (isPremiumContent == value) return;
                isPremiumContent = value;
                RaisePropertyChanged(() => IsPremiumContent);
            }
        }

        public int PositionInReport
        {
            get => positionInReport;
            set
            {
                if (positionInReport == value) return;
                positionInReport = value;
                RaisePropertyChanged(() => PositionInReport);
            }
        }

        public CarReportSectionType SectionType
        {
            get => sectionType;
            set
            {
                if (sectionType == value) return;
                sectionType = value;
                RaisePropertyChanged(() => SectionType);
            }
        }

        /// <summary>
        /// This is a separate value from SectionType and uses a different enum. Neither setter
        /// updates the other, so callers must keep the two consistent themselves.
        /// </summary>
        public ReportSectionType ReportSectionType
        {
            get => reportSectionType;
            set
            {
                if (reportSectionType == value) return;
                reportSectionType = value;
                RaisePropertyChanged(() => ReportSectionType);
            }
        }

        /// <summary>
        /// The localized text is read on every get and has no backing field. This class never
        /// raises a notification for it, so bindings are not told if the resource value changes.
        /// </summary>
        public string EditLabel => AppResources.Edit;

        public IMvxAsyncCommand EditSectionCommand
        {
            get => editSectionCommand;
            set
            {
                // Object Equals on commands, so reassigning the same instance does not raise a
                // notification.
                if (Equals(editSectionCommand, value)) return;
                editSectionCommand = value;
                RaisePropertyChanged(() => EditSectionCommand);
            }
        }

        /// <summary>
        /// Under either constructor this stays false until a caller sets it. It is set
        /// independently of EditSectionCommand, so a command can be assigned while editing is still
        /// off.
        /// </summary>
        public bool IsEditable
        {
            get => isEditable;
            set
            {
                if (isEditable == value) return;
                isEditable = value;
                RaisePropertyChanged(() => IsEditable);
            }
        }

        public IAnalyticsService AnalyticsService
        {
            get => analyticsService;
            set
            {
                if (Equals(analyticsService, value)) return;
                analyticsService = value;
                RaisePropertyChanged(() => AnalyticsService);
            }
        }

        /// <summary>
        /// Car is set once in either constructor and cannot change afterwards.
        /// </summary>
        public Car Car { get; }
    }
}
