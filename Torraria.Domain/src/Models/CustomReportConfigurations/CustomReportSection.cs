using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CustomReportConfigurations
{
    /// <summary>
    /// One section of a custom report; a negative Position means disabled.
    /// </summary>
    public class CustomReportSection
    {
        //! Type of the report section
        public ReportSectionType SectionType { get; set; }

        //! Title of the section
        public string Title { get; set; }

        //! Small text underneath the section title
        public string SubTitle { get; set; }

        //! Description of the section
        public string Description { get; set; }

        //! Highlight the section as new
        public bool IsNew { get; set; }

        //! Only shown with premium
        public bool IsPremium { get; set; }

        //! Sort key among the report sections
        public int Position { get; set; }
    }
}
