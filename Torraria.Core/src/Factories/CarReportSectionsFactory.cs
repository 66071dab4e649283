/*
 * Turns a domain car report into the ordered sections that the report screen shows. A header goes
 * first, then one view model for each supported domain section, then a footer. The local helper
 * numbers the sections as they are added, so each section's position matches its index in the
 * returned list. Before a domain section is wrapped, it is stamped with report-wide data: the
 * premium flag, the analytics service and the car.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torraria.Core.ViewModels.ListItemModels;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Models.CarLists;
using Torraria.Domain.Models.CarReports;
using Torraria.Services.Services.Contracts;
using Torraria.Core.ViewModels.CarReports;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Models.CarReports.Cells;

namespace Torraria.Core.Factories
{
    public static class CarReportSectionsFactory
    {
        public static IList<ICarReportSection> GenerateCarReportList(
            CarReport carReport, ICarService carService, Domain.Contracts.IAnalyticsService analyticsService)
        {
            var carReportListItemModels = new List<ICarReportSection>();
            
            // A null report gives an empty list, with no header or footer.
            if(carReport == null)
                return carReportListItemModels;

            // Each section's position is set to the list count before it is added, which numbers
            // them 0, 1, 2 and so on. For example, a header, two domain sections and a footer get
            // positions 0, 1, 2 and 3.
            void AddCarReportSection(ICarReportSection carReportSection)
            {
                carReportSection.PositionInReport = carReportListItemModels.Count();
                carReportListItemModels.Add(carReportSection);
            }
            
            AddCarReportSection(new CarReportHeaderSection(carReport));

            // Domain sections are taken in their own position order and then renumbered by the
            // helper. A gap in the source, such as positions 1 and 5, becomes consecutive
            // positions here.
            foreach (var carReportCarReportSection in carReport.CarReportSections.OrderBy(crs => crs.PositionInReport))
            {
                // These assignments change the domain section objects themselves, before the view
                // models that wrap them are created.
                carReportCarReportSection.IsInPremiumReport = carReport.IsPremiumReport;
                carReportCarReportSection.AnalyticsService = analyticsService;
                carReportCarReportSection.Car = carReport.Car;
                
                // A section type that none of these branches match is skipped, and it uses up no
                // position number.
                if (carReportCarReportSection.SectionType == Dto.CarReports.CarReportSectionType.Advertisement)
                {
                    AddCarReportSection(new ViewModels.ListItemModels.CarReportListItemModels.CarReportAdvertSection(carReportCarReportSection as Domain.Models.CarReports.CarReportAdvertSection));
                }
                else if (carReportCarReportSection.SectionType == Dto.CarReports.CarReportSectionType.Standard ||
                         carReportCarReportSection.SectionType == Dto.CarReports.CarReportSectionType.BuyPremium)
                {
                    // Standard and buy-premium sections share the expandable view model, which
                    // also gets the car service.
                    AddCarReportSection(new CarReportExpandableSection(carReportCarReportSection, carService));
                }
                else if (carReportCarReportSection.SectionType == Dto.CarReports.CarReportSectionType.TorrariaBanner)
                {
                    AddCarReportSection(new ViewModels.ListItemModels.CarReportListItemModels.CarReportTorrariaBannerSection(carReportCarReportSection as Domain.Models.CarReports.CarReportTorrariaBannerSection));
                }
            }

            AddCarReportSection(new CarReportFooterSection(carReport));
            
            return carReportListItemModels;
        }
    }
}
