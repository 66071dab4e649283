using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CustomReportConfigurations
{
    /// <summary>
    /// One cell in the quick-check area of a custom report; a negative Position means disabled.
    /// </summary>
    public class CustomReportQuickCheckCell
    {
        //! Data type of the quick check cell
        public ReportDataType DataType { get; set; }

        //! Title of the cell
        public string Title { get; set; }

        //! Description of the cell
        public string Description { get; set; }

        //! Highlight the cell as new
        public bool IsNew { get; set; }

        //! Only shown with premium
        public bool IsPremium { get; set; }

        //! Sort key within the quick check cells
        public int Position { get; set; }
    }
}
