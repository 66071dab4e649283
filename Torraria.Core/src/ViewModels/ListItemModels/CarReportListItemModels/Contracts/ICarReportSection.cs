/*
 * Base contract for report sections. It adds MvvmCross property-change notification, premium
 * flags, the section's int position in the report, two section-type enums, a settable analytics
 * service and a get-only Car.
 */
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.CarReports;
using Torraria.Dto.CarReports;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportSection : IMvxNotifyPropertyChanged
    {
        bool IsInPremiumReport { get; set; }

        bool IsPremiumContent { get; set; }

        int PositionInReport { get; set; }

        CarReportSectionType SectionType { get; set; }

        ReportSectionType ReportSectionType { get; set; }

        IAnalyticsService AnalyticsService { get; set; }

        Car Car { get; }
    }
}
