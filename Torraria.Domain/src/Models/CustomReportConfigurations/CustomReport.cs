using System;
using System.Collections.Generic;
using System.Linq;

namespace Torraria.Domain.Models.CustomReportConfigurations
{
    /// <summary>
    /// A user-arranged report; any cell or section with a negative Position counts as disabled.
    /// </summary>
    public class CustomReport
    {
        //! Unique identifier of the custom report
        public Guid Id { get; set; }

        //! Title of the custom report
        public string Title { get; set; }

        //! The quickcheck cells of the custom report
        public IList<CustomReportQuickCheckCell> QuickCheckCells { get; set; }

        //! Enabled quickcheck cells
        public IList<CustomReportQuickCheckCell> EnabledQuickCheckCells => QuickCheckCells.Where(qcc => qcc.Position > -1).ToList();

        //! Disabled quickcheck cells
        public IList<CustomReportQuickCheckCell> DisabledQuickCheckCells => QuickCheckCells.Where(qcc => qcc.Position < 0).ToList();

        //! The sections of the custom report
        public IList<CustomReportSection> ReportSections { get; set; }

        //! Enabled Sections
        public IList<CustomReportSection> EnabledReportSections => ReportSections.Where(rs => rs.Position > -1).ToList();

        //! Disabled Sections
        public IList<CustomReportSection> DisabledReportSections => ReportSections.Where(rs => rs.Position < 0).ToList();

        //! Used for creating custom reports
        public bool IsNewCustomReport { get; set; }
    }
}
